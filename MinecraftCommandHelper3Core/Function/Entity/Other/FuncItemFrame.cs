/*
 * Writes an item frame's block position, facing, held item, drop chance, rotation and flags as
 * comma-joined NBT fields, each only when set.
 */
namespace MinecraftCommandHelper3Core.Function.Entity.Other
{
    public static class FuncItemFrame
    {
        public static string ItemFrame(Base.Entity.Other.ItemFrame itemFrame)
        {
            var l = new System.Collections.Generic.List<string>();
            if (itemFrame.TileX.HasValue)
            {
                l.Add($"TileX:{itemFrame.TileX}");
            }
            if (itemFrame.TileY.HasValue)
            {
                l.Add($"TileY:{itemFrame.TileY}");
            }
            if (itemFrame.TileZ.HasValue)
            {
                l.Add($"TileZ:{itemFrame.TileZ}");
            }
            if (itemFrame.Facing.HasValue)
            {
                // Facing and ItemRotation are enums written as integer bytes, e.g. a member with
                // value 3 gives Facing:3b.
                l.Add($"Facing:{(int)itemFrame.Facing.Value}b");
            }
            if (itemFrame.Item != null)
            {
                // The item slot writer's fields are wrapped in braces to form the Item compound.
                l.Add("Item:{" + FuncItemSlot.ItemSlot(itemFrame.Item) + "}");
            }
            if (itemFrame.ItemDropChance.HasValue)
            {
                // The drop chance keeps three decimal places, e.g. 0.08512 becomes
                // ItemDropChance:0.085f.
                l.Add($"ItemDropChance:{System.Math.Round(itemFrame.ItemDropChance.Value, 3)}f");
            }
            if (itemFrame.ItemRotation.HasValue)
            {
                l.Add($"ItemRotation:{(int)itemFrame.ItemRotation.Value}b");
            }
            if (itemFrame.Invisible != null)
            {
                // The Invisible key here contains a literal U+200C character after the word.
                l.Add(((itemFrame.Invisible.Value == true) ? "Invisible\u200C:1b" : "Invisible\u200C:0b"));
            }
            if (itemFrame.Fixed != null)
            {
                l.Add(((itemFrame.Fixed.Value == true) ? "Fixed:1b" : "Fixed:0b"));
            }
            return string.Join(",", l);
        }
    }
}
