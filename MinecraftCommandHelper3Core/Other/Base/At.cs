/*
 * Holds the settings for one target selector: the @ type, an optional position and volume, ranges
 * for distance, level and rotation, score ranges, and filters for tag, team, name, gamemode and
 * entity type, each with a negation flag. FuncAt reads these properties to build the selector
 * text. Each *Ifnot flag puts "!" before its value. Each *NoRange flag reduces its Min/Max pair to
 * one exact value. Null nullable fields and blank strings are left out of the output.
 */
using System;
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MinecraftCommandHelper3Core.Other.Base
{
    [Serializable]
    public class At
    {
        public EnumAt AtType { get; set; }
        /// <summary>
        /// When true, FuncAt.At returns Config.AccountName as it is and ignores every other setting
        /// here.
        /// </summary>
        public bool UseName { get; set; } = true;
        /// <summary>
        /// Makes X, Y, Z and Dx, Dy, Dz print with a leading "~". A zero X, Y or Z then prints as a
        /// bare "~".
        /// </summary>
        public bool NowCoord { get; set; } = false;
        public double? X { get; set; }
        public double? Y { get; set; }
        public double? Z { get; set; }
        /// <summary>
        /// When true, only one of DistanceMin and DistanceMax is written, as an exact value, and
        /// Min wins when both are set. When false, a min..max range is written. LevelNoRange and
        /// the two rotation flags follow the same rule.
        /// </summary>
        public bool DistanceNoRange { get; set; } = true;
        public double? DistanceMin { get; set; }
        public double? DistanceMax { get; set; }
        public int? Dx { get; set; }
        public int? Dy { get; set; }
        public int? Dz { get; set; }
        public List<AtScore> Scores { get; set; } = new List<AtScore>();
        public bool TagIfnot { get; set; } = false;
        public string Tag { get; set; }
        public bool TeamIfnot { get; set; } = false;
        public string Team { get; set; }
        public int? Limit { get; set; }
        public EnumAtSort? Sort { get; set; }
        public bool LevelNoRange { get; set; } = true;
        public int? LevelMin { get; set; }
        public int? LevelMax { get; set; }
        public bool GamemodeIfnot { get; set; } = false;
        public EnumAtGamemode? Gamemode { get; set; }
        public bool NameIfnot { get; set; } = false;
        public string Name { get; set; }
        public bool XRotationNoRange { get; set; } = true;
        public double? XRotationMin { get; set; }
        public double? XRotationMax { get; set; }
        public bool YRotationNoRange { get; set; } = true;
        public double? YRotationMin { get; set; }
        public double? YRotationMax { get; set; }
        public bool TypeIfnot { get; set; } = false;
        public EnumEntities? Type { get; set; }

        /// <summary>
        /// True when no value-bearing property is set: every nullable is null, Scores is empty, and
        /// Tag, Team and Name are blank. AtType and the boolean flags (UseName, NowCoord and the
        /// *Ifnot and *NoRange switches) are not checked, so a selector that differs only in those
        /// still counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return X == null && Y == null && Z == null && DistanceMin == null && DistanceMax == null && Dx == null &&
                   Dy == null && Dz == null && Scores.Count == 0 && string.IsNullOrWhiteSpace(Tag) &&
                   string.IsNullOrWhiteSpace(Team) && Limit == null && Sort == null && LevelMin == null &&
                   LevelMax == null && Gamemode == null && string.IsNullOrWhiteSpace(Name) && XRotationMin == null &&
                   XRotationMax == null && YRotationMin == null && YRotationMax == null && Type == null;
        }
    }

    /// <summary>
    /// One entry of the scores filter. Name becomes the key inside scores={...}, and the
    /// ScoreNoRange, ScoreMin and ScoreMax fields follow the same exact-value or range rule as the
    /// distance fields.
    /// </summary>
    public class AtScore
    {
        public string Name { get; set; }
        public bool ScoreNoRange { get; set; } = true;
        public int? ScoreMin { get; set; }
        public int? ScoreMax { get; set; }
    }
}
