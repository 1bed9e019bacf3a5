/*
 * Builds datapack JSON for an advancement, a shaped recipe and a loot table through
 * FuncAdvancement, FuncRecipe and FuncLootTable. It parses the text with JObject and checks single
 * values, so key order and formatting are not pinned here. The tests share no state and are not
 * part of the Config collection.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MinecraftCommandHelper3Core.Tests
{
    public class JsonFileTests
    {
        /// <summary>
        /// Marks an empty crafting-grid slot; the recipe test uses it for the six blank cells.
        /// </summary>
        private const EnumItems N = EnumItems.NeedAnItemName;

        [Fact]
        public void AdvancementHasDisplayParentAndCriterion()
        {
            var json = JObject.Parse(FuncAdvancement.Advancement(new Advancement
            {
                Title = "钻石\"之路\"", Description = "获得钻石", Icon = EnumItems.diamond,
                Parent = "minecraft:story/root", CriterionName = "get", Trigger = EnumAdvancementTrigger.inventory_changed
            }));
            // Items and triggers gain the minecraft: prefix. The title, which contains quotes,
            // parses back unchanged, so the quotes are escaped in the JSON.
            Assert.Equal("minecraft:diamond", (string)json["display"]["icon"]["item"]);
            Assert.Equal("钻石\"之路\"", (string)json["display"]["title"]);
            Assert.Equal("获得钻石", (string)json["display"]["description"]);
            Assert.Equal("minecraft:story/root", (string)json["parent"]);
            Assert.Equal("minecraft:inventory_changed", (string)json["criteria"]["get"]["trigger"]);
        }

        [Fact]
        public void AdvancementOmitsEmptyParentAndDescription()
        {
            var json = JObject.Parse(FuncAdvancement.Advancement(new Advancement { Title = "T", Icon = EnumItems.apple, CriterionName = "c" }));
            // A missing key indexes as null in JObject, so these asserts show that the empty
            // Parent and Description are left out rather than written as empty strings.
            Assert.Null(json["parent"]);
            Assert.Null(json["display"]["description"]);
        }

        [Fact]
        public void ShapedRecipeGivesOneKeyPerItemAndSpacesForEmptySlots()
        {
            var json = JObject.Parse(FuncRecipe.Shaped(new RecipeShaped
            {
                Ingredients = new[] { N, EnumItems.diamond, N, N, EnumItems.diamond, N, N, EnumItems.stick, N },
                Result = EnumItems.diamond_sword, Count = 2
            }));
            Assert.Equal("minecraft:crafting_shaped", (string)json["type"]);
            // The nine ingredients are read in rows of three. Each distinct item gets a letter in
            // order of first appearance (diamond A, stick B) and empty slots become spaces, so two
            // diamond cells still give only two keys.
            Assert.Equal(new[] { " A ", " A ", " B " }, json["pattern"].ToObject<string[]>());
            Assert.Equal("minecraft:diamond", (string)json["key"]["A"]["item"]);
            Assert.Equal("minecraft:stick", (string)json["key"]["B"]["item"]);
            Assert.Equal(2, ((JObject)json["key"]).Count);
            Assert.Equal("minecraft:diamond_sword", (string)json["result"]["item"]);
            Assert.Equal(2, (int)json["result"]["count"]);
            // With no Count set, the result has no count key.
            Assert.Null(JObject.Parse(FuncRecipe.Shaped(new RecipeShaped { Result = EnumItems.stick }))["result"]["count"]);
        }

        [Fact]
        public void LootTableWritesWeightAndCountOnlyWhenSet()
        {
            var json = JObject.Parse(FuncLootTable.LootTable(new LootTable
            {
                Rolls = 2,
                Entries = new List<LootTableEntry>
                {
                    new LootTableEntry { Item = EnumItems.emerald, Weight = 5, CountMin = 1, CountMax = 3 },
                    new LootTableEntry { Item = EnumItems.bread }
                }
            }));
            var pool = json["pools"][0];
            Assert.Equal(2, (int)pool["rolls"]);
            var first = pool["entries"][0];
            Assert.Equal("minecraft:item", (string)first["type"]);
            Assert.Equal("minecraft:emerald", (string)first["name"]);
            // The first entry sets a weight and a count range, so it gets weight and a set_count
            // function with min and max. The second entry sets neither and gets neither key.
            Assert.Equal(5, (int)first["weight"]);
            Assert.Equal("minecraft:set_count", (string)first["functions"][0]["function"]);
            Assert.Equal(1, (int)first["functions"][0]["count"]["min"]);
            Assert.Equal(3, (int)first["functions"][0]["count"]["max"]);
            var second = pool["entries"][1];
            Assert.Equal("minecraft:bread", (string)second["name"]);
            Assert.Null(second["weight"]);
            Assert.Null(second["functions"]);
        }
    }
}
