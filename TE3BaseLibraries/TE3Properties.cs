/*
 * Holds serializable display settings: an ordered list of TE3PosOption steps, an auto-end flag, a
 * delay, a preset and a volume. The parameterless constructor leaves Poss empty. Passing true to
 * the other constructor builds three default steps: a 500 fade-in with random position at full
 * size, a 5000 step that ignores size and position and auto-adjusts its duration for videos, and a
 * 500 fade-out. DataContract deserialization does not run property initializers, so IsAutoEnd and
 * Volume read as false and 0 when they are absent from the XML.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TE3BaseLibraries.Enums.Effect;
using TE3BaseLibraries.Enums.Pos;

namespace TE3BaseLibraries
{
    [DataContract(Namespace = "")]
    [Serializable]
    public class TE3Properties
    {
        public TE3Properties()
        { 
        
        }

        /// <summary>
        /// Passing false gives the same empty state as the parameterless constructor.
        /// </summary>
        public TE3Properties(bool _def)
        {
            if (_def)
            {
                // The first step uses fixed 0 coordinates only as placeholders, because
                // IsRandomPosX and IsRandomPosY are both true.
                TE3PosOption pos1 = new TE3PosOption() { JqEffect = JQ.FadeIn };
                pos1.SetSettings(Decimals.Duration, 500);
                pos1.SetSettings(Decimals.Opacity, 100);
                pos1.SetSettings(Decimals.WidthPercent, 100);
                pos1.SetSettings(Decimals.HeightPercent, 100);
                pos1.SetSettings(Bools.IsRandomPosX, true);
                pos1.SetSettings(Bools.IsRandomPosY, true);
                pos1.SetSettings(Decimals.PositionX, 0);
                pos1.SetSettings(Decimals.PositionY, 0);
                pos1.SetSettings(Bools.UseFixedSize, false);
                pos1.SetSettings(Bools.IgnorePositionSettings, false);
                pos1.SetSettings(Bools.IgnoreOpacitySettings, false);
                pos1.SetSettings(Bools.ToWarp, false);
                pos1.SetSettings(Bools.UseRelativePositions, false); 
                pos1.SetSettings(Bools.IgnoreSizeSettings, false); 

                // The middle step has no JqEffect set, so it keeps whatever default TE3PosOption
                // gives.
                TE3PosOption pos2 = new TE3PosOption();
                pos2.SetSettings(Decimals.Duration, 5000);
                pos2.SetSettings(Decimals.Opacity, 100);
                pos2.SetSettings(Bools.IgnoreSizeSettings, true);
                pos2.SetSettings(Bools.IgnorePositionSettings, true);
                pos2.SetSettings(Bools.AutoAdjustDurationForVideos, true);
                pos2.SetSettings(Bools.UseFixedSize, false);
                pos2.SetSettings(Bools.IgnoreOpacitySettings, false);
                pos2.SetSettings(Bools.ToWarp, false);
                pos2.SetSettings(Bools.UseRelativePositions, false);

                // The last step ignores size and position, so it keeps the layout left by the
                // earlier steps.
                TE3PosOption pos3 = new TE3PosOption() { JqEffect = JQ.FadeOut };
                pos3.SetSettings(Decimals.Duration, 500);
                pos3.SetSettings(Decimals.Opacity, 100);
                pos3.SetSettings(Bools.IgnoreSizeSettings, true);
                pos3.SetSettings(Bools.IgnorePositionSettings, true);
                pos3.SetSettings(Bools.UseFixedSize, false);
                pos3.SetSettings(Bools.IgnoreOpacitySettings, false);
                pos3.SetSettings(Bools.ToWarp, false);
                pos3.SetSettings(Bools.UseRelativePositions, false);

                // Replaces the empty initial list, with the steps kept in the order pos1, pos2,
                // pos3.
                this.Poss = new List<TE3PosOption>() { pos1, pos2, pos3 };
            }
        }


        [DataMember]
        public List<TE3PosOption> Poss { get; set; } = new List<TE3PosOption>();

        [DataMember]
        public bool IsAutoEnd { get; set; } = true;

        [DataMember]
        public decimal Delay { get; set; }

        [DataMember]
        public Preset Preset { get; set; }

        /// <summary>
        /// Defaults to 100 on construction, on the same scale as the 100 opacity values set above.
        /// </summary>
        [DataMember]
        public decimal Volume { get; set; } = 100;

    }
}
