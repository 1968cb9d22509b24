/*
 * Holds the settings of one effect step and builds a short text summary of where it is placed.
 * Decimal and bool settings live in dictionaries keyed by enum member names, and the GetSettings
 * and SetSettings overloads turn enum values into those keys. ToString writes an anchor prefix. It
 * then checks the random and inherited flags before reading the stored X and Y values, and it
 * passes each label through L13n.Tp with the "Operation" context, so the text follows whichever
 * catalog is loaded.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using TE3BaseLibraries.Enums.Effect;
using TE3BaseLibraries.Enums.Pos;

namespace TE3BaseLibraries
{
    /// <summary>
    /// One step of an effect: anchor, jQuery-style effect and named decimal and bool settings,
    /// stored in dictionaries keyed by enum names.
    /// </summary>
    [DataContract(Namespace = "")]
    [Serializable]
    public class TE3PosOption
    {
        /// <summary>
        /// Leaves both dictionaries empty and PosBase and JqEffect at the default values of their
        /// enums.
        /// </summary>
        public TE3PosOption()
        {
        }

        #region Properties
        
        //以下、シリアライザで書き出す要素として残すすべてのプロパティ
        [DataMember]
        public Dictionary<string, decimal> DecimalSettings { get; set; } = new Dictionary<string, decimal>();

        /// <summary>
        /// DataContractSerializer skips constructors and initializers, so after a copy through
        /// DeepCopy.From these dictionaries hold only what was serialized.
        /// </summary>
        [DataMember]
        public Dictionary<string, bool> BoolSettings { get; set; } = new Dictionary<string, bool>();

        [DataMember]
        public Enums.Pos.Base PosBase { get; set; }

        [DataMember]
        public JQ JqEffect { get; set; }


        #endregion

        /// <summary>
        /// Returns null for a decimal setting never set, so callers must choose a default.
        /// </summary>
        public decimal? GetSettings(Decimals _dc)
        {
            // The key is the enum member name; for example, Decimals.Duration is stored under
            // "Duration".
            if (DecimalSettings.ContainsKey(_dc.ToString()))
                return DecimalSettings[_dc.ToString()];
            else
                return null;
        }

        /// <summary>
        /// A bool setting never set reads as false.
        /// </summary>
        public bool GetSettings(Bools _bs)
        {
            // The && short-circuits, so a missing key returns false before the indexer runs, which
            // would otherwise throw KeyNotFoundException.
            return BoolSettings.ContainsKey(_bs.ToString()) && BoolSettings[_bs.ToString()];
        }

        /// <summary>
        /// Keys are the enum names, so renaming an enum member orphans saved values.
        /// </summary>
        public void SetSettings(Decimals _dc, decimal _val)
        {
            // An existing key is overwritten rather than added again, so each enum member holds at
            // most one value.
            if (DecimalSettings.ContainsKey(_dc.ToString()))
                DecimalSettings[_dc.ToString()] = _val;
            else
                DecimalSettings.Add(_dc.ToString(), _val);
        }

        public void SetSettings(Bools _bs, bool _val)
        {
            if (BoolSettings.ContainsKey(_bs.ToString()))
                BoolSettings[_bs.ToString()] = _val;
            else
                BoolSettings.Add(_bs.ToString(), _val);
        }


        public override string ToString()
        {
            StringBuilder _str = new StringBuilder();
            
            // A PosBase value outside the nine listed members appends no prefix, and the text
            // starts directly with the X label.
            switch(PosBase)
            {
                case Enums.Pos.Base.TopLeft:
                    _str.Append("@TL ");
                    break;
                case Enums.Pos.Base.MiddleLeft:
                    _str.Append("@ML ");
                    break;
                case Enums.Pos.Base.BottomLeft:
                    _str.Append("@BL ");
                    break;
                case Enums.Pos.Base.TopCenter:
                    _str.Append("@TC ");
                    break;
                case Enums.Pos.Base.MiddleCenter:
                    _str.Append("@MC ");
                    break;
                case Enums.Pos.Base.BottomCenter:
                    _str.Append("@BC ");
                    break;
                case Enums.Pos.Base.TopRight:
                    _str.Append("@TR ");
                    break;
                case Enums.Pos.Base.MiddleRight:
                    _str.Append("@MR ");
                    break;
                case Enums.Pos.Base.BottomRight:
                    _str.Append("@BR ");
                    break;

            }

            //X
            _str.Append(L13n.Tp("Operation", "X: "));

            // Random takes precedence over Inherited, which takes precedence over the stored
            // value.
            if (GetSettings(Bools.IsRandomPosX))
                _str.Append(L13n.Tp("Operation", "Random"));
            else if (GetSettings(Bools.IgnorePositionSettings))
                _str.Append(L13n.Tp("Operation","Inherited"));
            else 
            {
                // decimal.ToString uses the current culture, so 1.5 may print as "1,5".
                decimal? valDo = GetSettings(Decimals.PositionX);
                // A missing position is shown as 0.
                _str.Append((valDo!=null)?valDo.Value.ToString():"0");
            }

            // The separator is itself translated, so a locale can change ", Y: ".
            _str.Append(L13n.Tp("Operation",", Y: "));

            //Y
            if (GetSettings(Bools.IsRandomPosY))
                _str.Append(L13n.Tp("Operation", "Random"));
            else if (GetSettings(Bools.IgnorePositionSettings))
                _str.Append(L13n.Tp("Operation", "Inherited"));
            else
            {
                decimal? valDo = GetSettings(Decimals.PositionY);
                _str.Append((valDo != null) ? valDo.Value.ToString() : "0");
            }

            // For example, a TopLeft anchor with random X and a stored Y of 20 gives "@TL X:
            // Random, Y: 20" when the catalog has no translations.
            return _str.ToString();
        }


    }
}
