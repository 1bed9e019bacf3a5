/*
 * Writes a cauldron's optional fields as comma-joined NBT entries; booleans become 1b or 0b, and
 * PotionId gets the short suffix.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncCauldron
    {
        public static string Cauldron(Cauldron cauldron)
        {
            List<string> codes = new List<string>();

            if (cauldron.CustomColor != null) codes.Add(string.Format("CustomColor:{0}", cauldron.CustomColor));
            // Items holds a single slot, so it is wrapped as a one-element list: Items:[{...}].
            if (cauldron.Items != null) codes.Add("Items:[{" + FuncItemSlot.ItemSlot(cauldron.Items) + "}]");
            if (cauldron.PotionId != null) codes.Add(string.Format("PotionId:{0}s", cauldron.PotionId));
            if (cauldron.SplashPotion != null) codes.Add(cauldron.SplashPotion.Value ? "SplashPotion:1b" : "SplashPotion:0b");
            // The key isMovable starts with a lowercase letter, unlike the other keys here.
            if (cauldron.IsMovable != null) codes.Add(cauldron.IsMovable.Value ? "isMovable:1b" : "isMovable:0b");

            return string.Join(",", codes);
        }
    }
}
