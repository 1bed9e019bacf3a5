/*
 * Turns an At into target selector text for the other command builders. At picks the head of the
 * selector from UseName and Config.AccountName, and calls AtContent for the bracketed arguments.
 * AtContent walks the At properties in a fixed order and adds one key=value string for each
 * property that is set, joined with commas. Ranged properties go through AtRange. Numbers are
 * rounded to two decimals, so 3.14159 prints as 3.14.
 */
using MinecraftCommandHelper3Core.Other.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MinecraftCommandHelper3Core.Other.Function
{
    public static class FuncAt
    {
        public static string At(Other.Base.At at)
        {
            // UseName cuts everything else short: the account name is returned with no selector
            // arguments, and the result is null when Config.AccountName is null.
            if (at.UseName)
            {
                return Config.AccountName;
            }

            string content = AtContent(at);

            // When Config.AccountName is blank or equals the fixed literal used below, that
            // literal is written in place of an @ selector, and any arguments are still added in
            // brackets.
            if (string.IsNullOrWhiteSpace(Config.AccountName) || Config.AccountName == "PelreNix")
            {
                if (!string.IsNullOrWhiteSpace(content))
                {
                    return $"PelreNix[{content}]";
                }
                else
                {
                    return "PelreNix";
                }
            }
            else
            {
                // Otherwise "@" is followed by the AtType enum name. For example, a member named p
                // with Limit 1 gives "@p[limit=1]". The brackets are dropped when there are no
                // arguments.
                if (!string.IsNullOrWhiteSpace(content))
                {
                    return $"@{at.AtType.ToString()}[{content}]";
                }
                else
                {
                    return $"@{at.AtType.ToString()}";
                }
            }
        }

        /// <summary>
        /// Builds the comma-joined argument list, with arguments in the order tested below. An At
        /// with nothing set gives an empty string, which At treats as no brackets.
        /// </summary>
        private static string AtContent(At at)
        {
            List<string> temp = new List<string>();

            if (at.X != null)
            {
                // With NowCoord, a zero offset prints as a bare "x=~" and 1.456 prints as
                // "x=~1.46". Without NowCoord the value is absolute, so zero prints as "x=0".
                string xt = at.NowCoord && at.X == 0 ? "" : $"{Math.Round(at.X.Value, 2)}";
                temp.Add(at.NowCoord ? "x=~" + xt : "x=" + xt);
            }

            if (at.Y != null)
            {
                string xt = at.NowCoord && at.Y == 0 ? "" : $"{Math.Round(at.Y.Value, 2)}";
                temp.Add(at.NowCoord ? "y=~" + xt : "y=" + xt);
            }

            if (at.Z != null)
            {
                string xt = at.NowCoord && at.Z == 0 ? "" : $"{Math.Round(at.Z.Value, 2)}";
                temp.Add(at.NowCoord ? "z=~" + xt : "z=" + xt);
            }

            if (at.DistanceMin != null || at.DistanceMax != null)
            {
                string t = AtRange("distance", at.DistanceNoRange, at.DistanceMin, at.DistanceMax);

                if (!string.IsNullOrWhiteSpace(t))
                {
                    temp.Add(t);
                }
            }

            if (at.Dx != null)
            {
                // Volume sizes are integers and are not rounded. NowCoord also puts "~" before
                // them, for example "dx=~5".
                temp.Add(at.NowCoord ? $"dx=~{at.Dx}" : $"dx={at.Dx}");
            }

            if (at.Dy != null)
            {
                temp.Add(at.NowCoord ? $"dy=~{at.Dy}" : $"dy={at.Dy}");
            }

            if (at.Dz != null)
            {
                temp.Add(at.NowCoord ? $"dz=~{at.Dz}" : $"dz={at.Dz}");
            }

            // Each score adds "name=value" or "name=min..max". Scores that give nothing are
            // skipped, and if every score is skipped the result is still "scores={}".
            if (at.Scores.Count > 0)
            {
                List<string> tsct = new List<string>();

                foreach (AtScore sc in at.Scores)
                {
                    string t = AtRange(sc.Name, sc.ScoreNoRange, sc.ScoreMin, sc.ScoreMax);

                    if (!string.IsNullOrWhiteSpace(t))
                    {
                        tsct.Add(t);
                    }
                }

                temp.Add("scores={" + string.Join(",", tsct) + "}");
            }

            if (!string.IsNullOrWhiteSpace(at.Tag))
            {
                temp.Add(at.TagIfnot ? "tag=!" + at.Tag : "tag=" + at.Tag);
            }

            if (!string.IsNullOrWhiteSpace(at.Team))
            {
                temp.Add(at.TeamIfnot ? "team=!" + at.Team : "team=" + at.Team);
            }

            if (at.Limit != null)
            {
                temp.Add($"limit={at.Limit}");
            }

            if (at.Sort != null)
            {
                temp.Add("sort=" + at.Sort.ToString());
            }

            if (at.LevelMin != null || at.LevelMax != null)
            {
                string t = AtRange("level", at.LevelNoRange, at.LevelMin, at.LevelMax);

                if (!string.IsNullOrWhiteSpace(t))
                {
                    temp.Add(t);
                }
            }

            if (at.Gamemode != null)
            {
                temp.Add(!at.GamemodeIfnot ? "gamemode=" + at.Gamemode.ToString() : "gamemode=!" + at.Gamemode.ToString());
            }

            if (!string.IsNullOrWhiteSpace(at.Name))
            {
                temp.Add(at.NameIfnot ? "name=!" + at.Name : "name=" + at.Name);
            }

            if (at.XRotationMin != null || at.XRotationMax != null)
            {
                string t = AtRange("x_rotation", at.XRotationNoRange, at.XRotationMin, at.XRotationMax);

                if (!string.IsNullOrWhiteSpace(t))
                {
                    temp.Add(t);
                }
            }

            if (at.YRotationMin != null || at.YRotationMax != null)
            {
                string t = AtRange("y_rotation", at.YRotationNoRange, at.YRotationMin, at.YRotationMax);

                if (!string.IsNullOrWhiteSpace(t))
                {
                    temp.Add(t);
                }
            }

            if (at.Type != null)
            {
                temp.Add(at.TypeIfnot ? "type=!" + at.Type.ToString() : "type=" + at.Type.ToString());
            }

            return string.Join(",", temp);
        }

        /// <summary>
        /// Formats a bounded argument as name=value. Level, rotation and score values use it as
        /// well as distance, with ints widened to double. When NoRange is true it prints one exact
        /// value and takes min when both bounds are set: min 2 and max 8 give name=2. When NoRange
        /// is false it prints a range: min 2 and max 8 give name=2..8, min 2 alone gives name=2..,
        /// and max 8 alone gives name=..8. Both bounds null gives null.
        /// </summary>
        public static string AtRange(string name, bool distanceNoRange, double? distanceMin, double? distanceMax)
        {
            if (distanceNoRange)
            {
                return distanceMin != null ? $"{name}={Math.Round(distanceMin.Value, 2)}" : distanceMax != null ? $"{name}={Math.Round(distanceMax.Value, 2)}" : null;
            }
            else
            {
                string t = string.Empty;
                if (distanceMin != null)
                {
                    t = $"{Math.Round(distanceMin.Value, 2)}..";
                }

                if (distanceMax != null)
                {
                    // An empty t means no lower bound was set, so the open-ended ..max form is
                    // used; otherwise max completes the "min.." already built.
                    if (string.IsNullOrWhiteSpace(t))
                    {
                        t = $"..{Math.Round(distanceMax.Value, 2)}";
                    }
                    else
                    {
                        t += $"{Math.Round(distanceMax.Value, 2)}";
                    }
                }

                return !string.IsNullOrWhiteSpace(t) ? name + "=" + t : null;
            }
        }
    }
}
