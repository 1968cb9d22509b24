using System;
using System.Runtime.Serialization;

namespace TwitchRewardsSettings
{
    /// <summary>
    /// DataContract enum. Renaming a member changes the saved XML, and files written with the old
    /// name will no longer load.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum TRPosType
    {
        [EnumMember] Random,
        [EnumMember] Absolute
    }
    /// <summary>
    /// Class for media coordinate on the screen
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public class TRPos
    {
        /// <summary>
        /// Private fields carry the DataMember attributes, so renaming them changes the serialized
        /// element names.
        /// </summary>
        [DataMember] private decimal x;
        [DataMember] private decimal y;
        [DataMember] private TRPosType posType;

        /// <summary>
        /// Defaults to the screen centre (0,0) with an absolute position.
        /// </summary>
        public TRPos()
        {
            x = 0;
            y = 0;
            posType = TRPosType.Absolute;
        }
        public TRPos(decimal xx, decimal yy, TRPosType tp)
        {
            x = xx;
            y = yy;
            posType = tp;
        }
        public TRPos(decimal xx, decimal yy)
        {
            x = xx;
            y = yy;
            posType = TRPosType.Absolute;
        }

        /// <summary>
        /// X coordinate of the media in the percentage of the screen with horizontal center is 0. It can have the negative value.
        /// </summary>
        public decimal X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }
        /// <summary>
        /// Y coordinate of the media in the percentage of the screen with vertical center is 0. It can have the negative value.
        /// </summary>
        public decimal Y
        {
            get { return y; }
            set
            {
                y = value;
            }
        }

        /// <summary>
        /// Uses the same three values as Equals, so equal positions hash alike, as the hash of
        /// TwitchExecLine requires.
        /// </summary>
        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode() ^ posType.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            var target = obj as TRPos;
            if (target == null)
            {
                return false;
            }
            return X == target.X && Y == target.Y && PosType == target.PosType;
        }

        public TRPosType PosType
        {
            get
            {
                return posType;
            }

            set
            {
                posType = value;
            }
        }
    }
}
