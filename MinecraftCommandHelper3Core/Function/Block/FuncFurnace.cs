/*
 * Writes a furnace's NBT body: name, lock, items and timing shorts, then numbered recipe entries
 * built by index from the Recipes list, followed by RecipeUsedSize.
 */
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Other.Function;

using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncFurnace
    {
        public static string Furnace(Furnace furnace)
        {
            List<string> codes = new List<string>();

            if (furnace.CustomName != null) codes.Add("CustomName:" + JsonConvert.ToString(FuncTellrawString.Tellraw(furnace.CustomName)));
            if (!string.IsNullOrWhiteSpace(furnace.Lock)) codes.Add("Lock:\"" + furnace.Lock + "\"");
            if (furnace.Items != null) codes.Add("Items:[" + string.Join(",", furnace.Items.Select(t => "{" + FuncItemSlot.ItemSlot(t) + "}").ToList()) + "]");
            // BurnTime, CookTime and CookTimeTotal take the s suffix so they are stored as shorts.
            if (furnace.BurnTime != null) codes.Add(string.Format("BurnTime:{0}s", furnace.BurnTime.Value));
            if (furnace.CookTime != null) codes.Add(string.Format("CookTime:{0}s", furnace.CookTime.Value));
            if (furnace.CookTimeTotal != null) codes.Add(string.Format("CookTimeTotal:{0}s", furnace.CookTimeTotal.Value));
            if (furnace.Recipes != null)
            {
                // Entries are numbered by list position, so the second recipe writes
                // RecipeLocation1 and RecipeAmount1; each half is skipped on its own when unset.
                for(int i=0;i<furnace.Recipes.Count;i++)
                {
                    if (!string.IsNullOrWhiteSpace(furnace.Recipes[i].RecipeLocationN)) codes.Add(string.Format("RecipeLocation{0}:\"{1}\"", i, furnace.Recipes[i].RecipeLocationN));
                    if (furnace.Recipes[i].RecipeAmountN != null) codes.Add(string.Format("RecipeAmount{0}:{1}", i, furnace.Recipes[i].RecipeAmountN));
                }
            }
            // When RecipeUsedSize is unset but at least one recipe exists, 0s is written as a
            // default; with no recipes the entry is left out entirely.
            if (furnace.RecipeUsedSize == null)
            {
                if(furnace.Recipes != null && furnace.Recipes.Count > 0) codes.Add("RecipeUsedSize:0s");
            }
            else codes.Add(string.Format("RecipeUsedSize:{0}s", furnace.RecipeUsedSize.Value));

            return string.Join(",", codes);
        }
    }
}
