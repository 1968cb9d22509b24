using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using RedeemAuthority;

namespace TwitchRewardsSettings
{
    /// <summary>
    /// Enum type for setting the media type
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "", Name = "TELType")]
    public enum TELType
    {
        [EnumMember] Image,
        [EnumMember] Sound,
        [EnumMember] Movie,
        [EnumMember] Chat,
        [EnumMember] Text,
        [EnumMember] Exec,
        [EnumMember] OBSScene,
        [EnumMember] OBSTransition,
        [EnumMember] OBSSaveReplayBuffer,
        [EnumMember] Other = 100,
    }
    /// <summary>
    ///  This is class for Channel Point Reward and Twitch chat command storage.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public class TwitchExecLine
    {
        /// <summary>
        /// Type of the media
        /// </summary>
        [DataMember] public TELType type = TELType.Other;   //Image,Sound,Movie,Chat, Text, Exec,OBS
        /// <summary>
        /// coordinate of the screen
        /// </summary>
        [DataMember] public TRPos pos = new TRPos();
        /// <summary>
        /// Field names are the XML and JSON element names, so renaming one breaks loading existing
        /// settings files.
        /// </summary>
        [DataMember] decimal delay;
        [DataMember] string targetFile = "";
        [DataMember] string randomBox = "";
        [DataMember] string randomTag = "";
        /// <summary>
        /// Defaults give weight 100, duration 20000 ms, global cooldown 600, user cooldown 1800,
        /// and full size and volume.
        /// </summary>
        [DataMember] decimal randomWeight = 100;
        [DataMember] decimal duration = 20000;
        [DataMember] decimal globalCoolTime = 600;
        [DataMember] decimal userCoolTime = 1800;
        [DataMember] bool autoStop = true;
        [DataMember] decimal mediaSize = 100;
        [DataMember] decimal mediaVolume = 100;
        [DataMember] RedeemAuthorities redAuthority = new RedeemAuthorities(false,false,false, false, false);
        /// <summary>
        /// A parameterless constructor leaves type as Other, because targetFile is empty.
        /// </summary>
        public TwitchExecLine()
        {
        }
        public TwitchExecLine(string filename)
        {
            targetFile = filename;
            this.AutoDetectFileType();
        }
        /// <summary>
        /// Duration and delay arrive as long and are widened to decimal. The type is re-derived
        /// from the file extension after the fields are set.
        /// </summary>
        public TwitchExecLine(string filename, TRPos p, long dur, long del, bool autos)
        {
            targetFile = filename;
            pos = p;
            duration = dur;
            delay = del;
            autoStop = autos;
            this.AutoDetectFileType();
        }
        /// <summary>
        /// Includes the same fields as Equals except autoStop and type, which Equals also ignores.
        /// Two lines differing only in those fields compare equal.
        /// </summary>
        public override int GetHashCode()
        {
            return targetFile.GetHashCode() ^
                Box.GetHashCode() ^
                Tag.GetHashCode() ^
                Weight.GetHashCode() ^
                pos.GetHashCode() ^
                duration.GetHashCode() ^
                delay.GetHashCode() ^
                globalCoolTime.GetHashCode() ^
                userCoolTime.GetHashCode() ^
                mediaSize.GetHashCode() ^
                mediaVolume.GetHashCode() ^
                redAuthority.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            var target = obj as TwitchExecLine;
            if (target == null)
            {
                return false;
            }
            return
                targetFile == target.targetFile &&
                pos.Equals(target.pos) &&
                Box == target.Box &&
                Tag == target.Tag &&
                Weight == target.Weight &&
                duration == target.duration &&
                delay == target.delay &&
                globalCoolTime == target.globalCoolTime &&
                userCoolTime == target.userCoolTime &&
                mediaSize == target.mediaSize &&
                mediaVolume == target.mediaVolume &&
                redAuthority.Equals(target.redAuthority);
        }
        /// <summary>
        /// returns a deep-copy class of this.
        /// </summary>
        /// <returns></returns>
        public TwitchExecLine Copy()
        {
            // Builds a new object through the public setters. Setting TargetFile runs extension
            // detection, which overwrites type, so type is assigned again afterward.
            TwitchExecLine ret = new TwitchExecLine();
            ret.type = this.type;
            ret.Box = string.Copy(this.Box);
            ret.Tag = string.Copy(this.Tag);
            ret.Weight = this.Weight;
            ret.pos = new TRPos(this.pos.X, this.pos.Y, this.pos.PosType);
            ret.TargetFile = string.Copy(this.TargetFile);
            ret.Duration = this.Duration;
            ret.Delay = this.Delay;
            ret.GlobalCoolTime = this.GlobalCoolTime;
            ret.UserCoolTime = this.UserCoolTime;
            ret.MediaSize = this.MediaSize;
            ret.MediaVolume = this.MediaVolume;
            ret.AutoStop = this.AutoStop;
            // Needed because the TargetFile setter above reset type from the file extension.
            ret.type = this.type;
            // The authority object is shared by reference, not duplicated.
            ret.redAuthority = this.redAuthority;

            return ret;
        }
        /// <summary>
        /// Same copy as Copy but produces the reward subclass. The type is re-assigned last for the
        /// same reason.
        /// </summary>
        public TwitchRewardLine CopyAsReward()
        {
            TwitchRewardLine ret = new TwitchRewardLine();
            ret.type = this.type;
            ret.Box = string.Copy(this.Box);
            ret.Tag = string.Copy(this.Tag);
            ret.Weight = this.Weight;
            ret.pos = new TRPos(this.pos.X, this.pos.Y, this.pos.PosType);
            ret.TargetFile = string.Copy(this.TargetFile);
            ret.Duration = this.Duration;
            ret.Delay = this.Delay;
            ret.GlobalCoolTime = this.GlobalCoolTime;
            ret.UserCoolTime = this.UserCoolTime;
            ret.MediaSize = this.MediaSize;
            ret.MediaVolume = this.MediaVolume;
            ret.AutoStop = this.AutoStop;
            ret.redAuthority = this.redAuthority;
            ret.type = this.type;
            return ret;
        }
        /// <summary>
        /// Same copy as Copy but produces the command subclass.
        /// </summary>
        public TwitchCommandLine CopyAsCommand()
        {
            TwitchCommandLine ret = new TwitchCommandLine();
            ret.type = this.type;
            ret.Box = string.Copy(this.Box);
            ret.Tag = string.Copy(this.Tag);
            ret.Weight = this.Weight;
            ret.pos = new TRPos(this.pos.X, this.pos.Y, this.pos.PosType);
            ret.TargetFile = string.Copy(this.TargetFile);
            ret.Duration = this.Duration;
            ret.Delay = this.Delay;
            ret.GlobalCoolTime = this.GlobalCoolTime;
            ret.UserCoolTime = this.UserCoolTime;
            ret.MediaSize = this.MediaSize;
            ret.MediaVolume = this.MediaVolume;
            ret.redAuthority = this.redAuthority;
            ret.AutoStop = this.AutoStop;
            ret.type = this.type;

            return ret;
        }

        /// <summary>
        /// The path to the file to execute
        /// The function sets type as well.
        /// </summary>
        public string TargetFile
        {
            get
            {
                return targetFile;
            }
            // Assigning a path replaces ExecType with the type inferred from its extension. An
            // unknown extension yields Other, even for a line set to Chat, Text or an OBS type.
            set
            {
                targetFile = value;
                this.AutoDetectFileType();
            }
        }
        /// <summary>
        /// The type of TwitchRewardLine
        /// </summary>
        public TELType ExecType
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        /// <summary>
        /// Trigger box. When the box name is empty it is an always executed trigger.
        /// </summary>
        public string Box
        {
            // Null is possible after deserializing an old file without this element, so it is
            // normalized to "" on read.
            get
            {
                if (randomBox == null)
                {
                    randomBox = "";
                }
                return randomBox;
            }
            set
            {
                randomBox = value;
            }
        }
        /// <summary>
        /// Trigger tag. Group the triggers in the box. Trigger with tag = "" is always in group.
        /// </summary>
        public string Tag
        {
            get
            {
                if (randomTag == null)
                {
                    randomTag = "";
                }
                return randomTag;
            }
            set
            {
                randomTag = value;
            }
        }
        /// <summary>
        /// weight for random drow.(1-9999).
        /// </summary>
        public decimal Weight
        {
            get
            {
                return randomWeight;
            }
            set
            {
                randomWeight = value;
            }
        }
        public decimal GlobalCoolTime
        {
            get
            {
                return globalCoolTime;
            }
            set
            {
                globalCoolTime = value;
            }
        }
        public decimal UserCoolTime
        {
            get
            {
                return userCoolTime;
            }
            set
            {
                userCoolTime = value;
            }
        }
        /// <summary>
        /// The duration of when the media is displayed. You can omit it by specifying a very large number of milliseconds.
        /// </summary>
        public decimal Duration
        {
            get
            {
                return duration;
            }
            set
            {
                duration = value;
            }
        }
        /// <summary>
        /// percentage of the screen it is displayed. (1-100)
        /// </summary>
        public decimal MediaSize
        {
            get
            {
                return mediaSize;
            }
            set
            {
                mediaSize = value;
            }
        }
        /// <summary>
        /// Volume of sound. (0-100)
        /// </summary>
        public decimal MediaVolume
        {
            // The getter mutates state. For Sound with volume 0, size moves into volume and size
            // becomes 0. For Movie, size is copied but kept. Example: Sound, size 80, volume 0
            // gives volume 80 and size 0. Any value above 100 is clamped to 100 on read.
            get
            {
                if (this.ExecType == TELType.Sound && mediaVolume == 0 && mediaSize!=0)
                {
                    mediaVolume = mediaSize;
                    mediaSize = 0;
                }
                else if (this.ExecType == TELType.Movie && mediaVolume == 0 && mediaSize != 0)
                {
                    mediaVolume = mediaSize;
                }
                if (mediaVolume > 100)
                {
                    mediaVolume = 100;
                }
                return mediaVolume;
            }
            set
            {
                mediaVolume = value;
            }
        }
        /// <summary>
        /// Authority set.
        /// </summary>
        public RedeemAuthorities RedAuthority
        {
            get
            {
                return redAuthority;
            }
            set
            {
                redAuthority = value;
            }
        }
        /// <summary>
        /// returns whether the user is a viwer.
        /// </summary>
        /// <returns></returns>
        public bool CanViewer()
        {
            return redAuthority.CanViewer();
        }
        /// <summary>
        /// returns whether the redAuthority2 can trigger the action.
        /// </summary>
        /// <param name="red2"></param>
        /// <returns></returns>
        public bool CanRedeem(RedeemAuthorities red2)
        {
            return redAuthority.CanRedeem(red2);
        }
        /// <summary>
        /// Time until media is displayed.(0-)
        /// </summary>
        public decimal Delay
        {
            get
            {
                return delay;
            }
            set
            {
                delay = value;
            }
        }
        /// <summary>
        /// Whether media automatically disappears when duration completes.
        /// </summary>
        public bool AutoStop
        {
            get
            {
                return autoStop;
            }
            set
            {
                autoStop = value;
            }
        }
        /// <summary>
        /// Returns whether there is a weight value for a random-drow .
        /// </summary>
        /// <returns>If Box has a value and the weight value is not zero, it is true.</returns>
        public bool HasWeight()
        {
            // Reads the raw field, so a null box (possible after deserialization) counts as
            // non-empty here even though Box returns "". A line with an empty box or zero weight
            // is always executed rather than drawn.
            if (randomBox != "" && (randomWeight != 0))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Automatically detect the effect type (image, sound, movie, chat, text, exec) from the extension of the target file
        /// </summary>
        private void AutoDetectFileType()
        {
            // Detection errors are swallowed, so the previous type is kept.
            try
            {
                type = AutoDetectFileType(targetFile);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Automatically detect the effect type (image, sound, movie, chat, text) from the extension of the target file(as static function)
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static TELType AutoDetectFileType(string filename)
        {
            TELType t = TELType.Other;
            try
            {
                // Matching is case-insensitive. A filename with no extension gives "" and falls to
                // Other. A null filename throws from ToLower.
                switch (Path.GetExtension(filename).ToLower())
                {
                    case ".mp3":
                    case ".wav":
                    case ".ogg":
                        t = TELType.Sound;
                        break;
                    case ".mpeg":
                    case ".webm":
                    case ".mp4":
                        t = TELType.Movie;
                        break;
                    case ".jpg":
                    case ".jpeg":
                    case ".png":
                    case ".gif":
                        t = TELType.Image;
                        break;
                    case ".exe":
                    case ".com":
                    case ".bat":
                    case ".cmd":
                        t = TELType.Exec;
                        break;
                    default:
                        t = TELType.Other;
                        break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return t;
        }
        //stores target file in relative path
        public void TargetFilePathAbs2Rel()
        {
            // Throws if the entry assembly is unavailable. Both paths must be absolute, or the Uri
            // constructor throws.
            this.TargetFile = GetRelativePath(this.GetNowExecPathWithSlash(), this.TargetFile);

        }
        string GetRelativePath(string basePath, string targetPath)
        {
            // The base needs a trailing backslash. Otherwise MakeRelativeUri treats the last
            // folder as a file. Example: base C:\app\ and C:\app\media\a.png give media\a.png.
            Uri baseUri = new Uri(basePath);
            Uri targetUri = new Uri(targetPath);
            // The result is URI-escaped, so it is unescaped before being stored.
            string rel = Uri.UnescapeDataString(baseUri.MakeRelativeUri(targetUri).ToString());
            rel = rel.Replace('/', '\\');
            return rel;
        }
        string GetNowExecPathWithSlash()
        {
            string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            if (path[path.Length - 1] != '\\')
            {
                path += @"\";
            }
            return path;
        }
    }
    /// <summary>
    /// class for storing information on media to be executed by channel points.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TwitchRewardLine : TwitchExecLine
    {
        /// <summary>
        /// returns deep-copy class of this as variable type "TwitchRewardLine"
        /// </summary>
        public TwitchRewardLine CopyThis()
        {
            return this.CopyAsReward();
        }
    }
    /// <summary>
    /// class for storing information on media to be executed by chat commands.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TwitchCommandLine : TwitchExecLine
    {

        /// <summary>
        /// returns deep-copy class of this as variable type "TwitchCommandLine"
        /// </summary>
        public TwitchCommandLine CopyThis()
        {
            return this.CopyAsCommand();
        }
    }
}
