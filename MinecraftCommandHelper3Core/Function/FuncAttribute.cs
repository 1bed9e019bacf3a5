/*
 * Renders attribute data as SNBT-style command text. Attribute turns each entity attribute into a
 * {Name,Base,...} compound inside an Attributes list, and hands that attribute's modifiers to
 * AttributeModifier. FuncItem also calls AttributeModifier directly for item tags. The
 * FuncAttributeType argument only picks the list key, so the same modifier compounds serve both
 * entities and items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MinecraftCommandHelper3Core.Base;

namespace MinecraftCommandHelper3Core.Function
{
    public static class FuncAttribute
    {
        /// <summary>
        /// 生成Json文本
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public static string Attribute(List<MinecraftCommandHelper3Core.Base.Attribute> attributes)
        {
            var items = new List<string>();
            foreach (var attribute in attributes)
            {
                // Enum names carry underscores where the written id has dots, so a name like
                // generic_armor is written as "generic.armor".
                var attributeItem = new List<string> {
                   $"Name:\"{attribute.AttributeName.ToString().Replace("_", ".")}\"",
                   $"Base:{attribute.Base}",
                };

                if (attribute.AttributeModifiers != null)
                {
                    // Passing Entity makes the nested list come out under the Modifiers key.
                    attributeItem.Add(AttributeModifier(FuncAttributeType.Entity, attribute.AttributeModifiers));
                }

                items.Add($"{{{string.Join(",", attributeItem)}}}");
            }

            return $"Attributes:[{string.Join(",", items)}]";
        }

        public static string AttributeModifier(FuncAttributeType type, List<MinecraftCommandHelper3Core.Base.AttributeModifier> modifiers)
        {
            var items = new List<string>();
            foreach (var attributeModifier in modifiers)
            {
                // Amount is rounded to two decimals, so 1.2345 is written as Amount:1.23.
                // Operation is written as the enum's integer value.
                var attributemodifierItem = new List<string> {
                    $"AttributeName:\"{attributeModifier.AttributeName.ToString().Replace("_", ".")}\"",
                    $"Amount:{Math.Round(attributeModifier.Amount, 2)}",
                    $"Operation:{(int)attributeModifier.Operation}"
                };
                // Name, UUID and Slot are optional and left out when unset. A blank name counts as
                // unset.
                if (!string.IsNullOrWhiteSpace(attributeModifier.Name))
                {
                    attributemodifierItem.Add($"Name:\"{attributeModifier.Name}\"");
                }
                if (attributeModifier.UuidLeastMost != null)
                {
                    attributemodifierItem.Add(FuncUuidLeastMost.UuidLeastMost(attributeModifier.UuidLeastMost, "UUID"));
                }
                if (attributeModifier.Slot != null)
                {
                    attributemodifierItem.Add($"Slot:\"{attributeModifier.Slot.ToString()}\"");
                }
                items.Add($"{{{string.Join(",", attributemodifierItem)}}}");
            }

            // Any type other than Item yields Modifiers:[...], and Item yields
            // AttributeModifiers:[...]. An empty list still yields the key with [].
            if (type != FuncAttributeType.Item)
            {
                return $"Modifiers:[{string.Join(",", items)}]";
            }
            else
            {
                return $"AttributeModifiers:[{string.Join(",", items)}]";
            }
        }
    }
}
