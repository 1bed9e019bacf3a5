/*
 * Builds a SkullOwner compound for a player head item. Id and Name are written when set; if
 * Properties is absent the compound stops there. Otherwise one textures entry is written, holding
 * an optional Signature and a Value. That Value is either the ValuePlain string as given, or a
 * JSON profile object assembled here and then Base64-encoded from its UTF-8 bytes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    /// <summary>
    /// 物品头颅拥有者
    /// </summary>
    public static class FuncSkullOwner
    {
        /// <summary>
        /// 物品头颅拥有者
        /// </summary>
        public static string SkullOwner(SkullOwner skullOwner)
        {
            var l = new List<string>();
            if (skullOwner.Id != null)
            {
                // The owner UUID goes through the shared UUID helper with the key Id, giving an
                // int array such as Id:[I;1,2,3,4].
                l.Add(FuncUuidLeastMost.UuidLeastMost(skullOwner.Id, "Id"));
            }
            if (!string.IsNullOrWhiteSpace(skullOwner.Name))
            {
                l.Add("Name:\"" + skullOwner.Name + "\"");
            }
            // Without Properties the result holds only Id and Name, or is SkullOwner:{} if neither
            // is set.
            if (skullOwner.Properties == null)
            {
                return "SkullOwner:{" + string.Join(",", l) + "}";
            }
            var propL = new List<string>();
            if (!string.IsNullOrWhiteSpace(skullOwner.Properties.Signature))
            {
                propL.Add("Signature:\"" + skullOwner.Properties.Signature + "\"");
            }
            // A non-blank ValuePlain wins and is copied verbatim; the structured Value is used
            // only when ValuePlain is blank.
            if (!string.IsNullOrWhiteSpace(skullOwner.Properties.ValuePlain))
            {
                propL.Add("Value:\"" + skullOwner.Properties.ValuePlain + "\"");
            }
            else
            {
                if (skullOwner.Properties.Value != null)
                {
                    var valueL = new List<string>();
                    if (skullOwner.Properties.Value.Timestamp.HasValue)
                    {
                        // timestamp and isPublic are written as a bare JSON number and boolean,
                        // while profileId and profileName are quoted strings.
                        valueL.Add($"\"timestamp\":{skullOwner.Properties.Value.Timestamp}");
                    }
                    if (!string.IsNullOrWhiteSpace(skullOwner.Properties.Value.ProfileId))
                    {
                        valueL.Add("\"profileId\":\"" + skullOwner.Properties.Value.ProfileId + "\"");
                    }
                    if (!string.IsNullOrWhiteSpace(skullOwner.Properties.Value.ProfileName))
                    {
                        valueL.Add("\"profileName\":\"" + skullOwner.Properties.Value.ProfileName + "\"");
                    }
                    if (skullOwner.Properties.Value.IsPublic.HasValue)
                    {
                        valueL.Add($"\"isPublic\":{(skullOwner.Properties.Value.IsPublic.Value ? "true" : "false")}");
                    }
                    //textures
                    var texturesL = new List<string>();
                    if (!string.IsNullOrWhiteSpace(skullOwner.Properties.Value.TexturesSkinUrl))
                    {
                        // A slim model adds metadata with model slim to the SKIN entry; otherwise
                        // SKIN holds only the url.
                        if (skullOwner.Properties.Value.ModelSlim)
                        {
                            texturesL.Add("\"SKIN\":{\"url\":\"" + skullOwner.Properties.Value.TexturesSkinUrl + "\",\"metadata\":{\"model\":\"slim\"}}");
                        }
                        else
                        {
                            texturesL.Add("\"SKIN\":{\"url\":\"" + skullOwner.Properties.Value.TexturesSkinUrl + "\"}");
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(skullOwner.Properties.Value.TexturesCapeUrl))
                    {
                        texturesL.Add("\"CAPE\":{\"url\":\"" + skullOwner.Properties.Value.TexturesCapeUrl + "\"}");
                    }
                    // The textures key is left out when neither a skin nor a cape URL is set. The
                    // assembled object is then Base64-encoded, so an empty object {} becomes e30=.
                    if (texturesL.Count > 0)
                    {
                        valueL.Add("\"textures\":{" + string.Join(",", texturesL) + "}");
                    }
                    //取得最终的Value数据
                    propL.Add("Value:\"" + System.Convert.ToBase64String(Encoding.UTF8.GetBytes("{" + string.Join(",", valueL) + "}")) + "\"");
                }
            }
            // When Properties is set, the textures list is always written, even as textures:[{}]
            // when no Signature or Value is produced.
            l.Add("Properties:{textures:[{" + string.Join(",", propL) + "}]}");
            return "SkullOwner:{" + string.Join(",", l) + "}";
        }
    }
}
