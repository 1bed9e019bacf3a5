/*
 * Checks the NBT text that the Func* editors build for blocks, banners, item tags and mobs,
 * comparing whole strings. The fragments come without outer braces. Each key carries a fixed
 * Minecraft type suffix (b, s, L, f, d) or none. Keys appear in an order set by each function, not
 * by the model. Text wraps a string in the one-part text list that custom names, map names and
 * book pages take.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Function;
using MinecraftCommandHelper3Core.Function.Block;
using MinecraftCommandHelper3Core.Function.Entity;
using MinecraftCommandHelper3Core.Other.Base;
using Xunit;
using Block = MinecraftCommandHelper3Core.Base.Block.Block;
using Entity = MinecraftCommandHelper3Core.Base.Entity.Entity;

namespace MinecraftCommandHelper3Core.Tests
{
    /// <summary>
    /// The NBT editor windows' jobs, through the Func each window shows in its output box.
    /// </summary>
    public class NbtTests
    {
        private static List<TellrawString> Text(string text) => new List<TellrawString> { new TellrawString { Text = text } };

        [Fact]
        public void ChestWithItemsAndCustomName()
        {
            var block = new Block
            {
                BlockEntity = new BlockEntity { Id = EnumItems.chest },
                ChestOrDispenserOrDropper = new ChestDispenserDropper
                {
                    CustomName = Text("Loot"),
                    Items = new List<ItemSlot> { new ItemSlot { Slot = 0, Id = EnumItems.diamond, Count = 5 }, new ItemSlot { Slot = 13, Id = EnumItems.apple } },
                    LootTableSeed = 7
                }
            };
            // The block-entity id comes first. Each item writes Count, Slot and id in that order,
            // and the apple, with no Count set, gets no Count key. The seed is a long (7L).
            Assert.Equal(@"id:""chest"",CustomName:""{\""text\"":\""\"",\""extra\"":[{\""text\"":\""Loot\""}]}"",Items:[{Count:5b,Slot:0b,id:""diamond""},{Slot:13b,id:""apple""}],LootTableSeed:7L", FuncBlock.Block(block));
        }

        [Fact]
        public void SpawnerWithPotentials()
        {
            var block = new Block
            {
                Spawner = new Spawner
                {
                    SpawnPotentials = new List<SpawnPotential>
                    {
                        new SpawnPotential { Entity = new Entity { Id = EnumEntities.zombie }, Weight = 3 },
                        new SpawnPotential { Entity = new Entity { Id = EnumEntities.skeleton, Silent = true }, Weight = 1 }
                    },
                    SpawnCount = 4, Delay = 20, RequiredPlayerRange = 16
                }
            };
            // Each potential wraps a full entity compound. SpawnCount, Delay and
            // RequiredPlayerRange are shorts, while Weight has no suffix.
            Assert.Equal(@"SpawnPotentials:[{Entity:{id:""zombie""},Weight:3},{Entity:{id:""skeleton"",Silent:1b},Weight:1}],SpawnCount:4s,Delay:20s,RequiredPlayerRange:16s", FuncBlock.Block(block));
        }

        [Fact]
        public void Banner()
        {
            var banner = new Banner
            {
                CustomName = Text("Flag"),
                Patterns = new List<BannerPattern> { new BannerPattern { Pattern = EnumPatterns.cr, Color = EnumColorBanner.Red }, new BannerPattern { Pattern = EnumPatterns.gra, Color = EnumColorBanner.Black } }
            };
            // Base:15 is written although the test never sets it. Pattern colours become numbers
            // and patterns stay short quoted codes.
            Assert.Equal(@"CustomName:""{\""text\"":\""\"",\""extra\"":[{\""text\"":\""Flag\""}]}"",Base:15,Patterns:[{Pattern:""cr"",Color:1},{Pattern:""gra"",Color:0}]", FuncBanner.Banner(banner));
        }

        [Fact]
        public void Enchantments()
        {
            var enchantments = new List<Enchantment> { new Enchantment { Id = EnumEnchantment.unbreaking, Lvl = 3 }, new Enchantment { Id = EnumEnchantment.mending, Lvl = 1 } };
            // The same list gives either Enchantments or StoredEnchantments; only the key differs.
            Assert.Equal(@"Enchantments:[{id:""unbreaking"",lvl:3s},{id:""mending"",lvl:1s}]", FuncEnchantment.Enchantment(enchantments));
            Assert.Equal(@"StoredEnchantments:[{id:""unbreaking"",lvl:3s},{id:""mending"",lvl:1s}]", FuncEnchantment.StoredEnchantment(enchantments));
        }

        [Fact]
        public void AttributeModifiers()
        {
            var modifiers = new List<AttributeModifier>
            {
                new AttributeModifier { AttributeName = EnumAttribute.generic_maxHealth, Name = "hp", Amount = 4, Operation = EnumAttributeOperation.Additive, Slot = EnumAttributeSlot.head, UuidLeastMost = new UuidLeastMost(new[] { 1, 2, 3, 4 }) }
            };
            // generic_maxHealth becomes generic.maxHealth, Additive becomes 0, and the four ints
            // become the int-array UUID [I;1,2,3,4]. Amount has no suffix and Slot is a quoted
            // string.
            Assert.Equal(@"AttributeModifiers:[{AttributeName:""generic.maxHealth"",Amount:4,Operation:0,Name:""hp"",UUID:[I;1,2,3,4],Slot:""head""}]", FuncAttribute.AttributeModifier(FuncAttributeType.Item, modifiers));
        }

        [Fact]
        public void PotionAndSuspiciousStew()
        {
            var potion = new ItemPotion
            {
                Potion = EnumPotion.strong_healing, CustomPotionColor = 255,
                CustomPotionEffects = new List<PotionEffects> { new PotionEffects { Id = EnumPotionEffects.regeneration, Duration = 200, Amplifier = 1 } }
            };
            // The custom effects come first, with a numeric Id and no suffixes, followed by Potion
            // with its minecraft: prefix and then the colour.
            Assert.Equal(@"CustomPotionEffects:[{Id:10,Duration:200,Amplifier:1}],Potion:""minecraft:strong_healing"",CustomPotionColor:255", FuncItemPotion.ItemPotion(potion));
            var stew = new List<SuspiciousStewEffect> { new SuspiciousStewEffect { EffectId = EnumPotionEffects.night_vision, EffectDuration = 100 } };
            // The stew's effect id is a byte (16b), while its duration has no suffix.
            Assert.Equal("Effects:[{EffectId:16b,EffectDuration:100}]", FuncSuspiciousStewEffects.Stew(stew));
        }

        [Fact]
        public void Map()
        {
            var map = new Map
            {
                Display = new MapDisplay { Name = Text("Treasure"), Mapcolor = 16711680 },
                Decorations = new List<MapDecoration> { new MapDecoration { Id = "x", X = 10.25, Z = -3, Rot = 90, Type = EnumMapDecorationType.red_x } }
            };
            // The map name goes under LocName. x 10.25 is written as 10.2d and z -3 as -3d, and
            // the decoration type is a byte.
            Assert.Equal(@"display:{LocName:""{\""text\"":\""\"",\""extra\"":[{\""text\"":\""Treasure\""}]}"",Mapcolor:16711680},Decorations:[{id:""x"",rot:90d,type:26b,x:10.2d,z:-3d}]", FuncMap.Map(map));
        }

        [Fact]
        public void Firework()
        {
            var firework = new Firework
            {
                Flight = 2,
                Explosions = new List<FireworksExplosion>
                {
                    new FireworksExplosion { Type = EnumFireworksExplosionType.StarShaped, Trail = true, Colors = new FireworksExplosionColor { Type = EnumFireworksExplosionColorType.I, ColorsInt = new List<int> { 16711680, 255 } } }
                }
            };
            Assert.Equal("Fireworks:{Flight:2b,Explosions:[{Trail:1,Type:2,Colors:[I;16711680,255]}]}", FuncFirework.Firework(firework));
        }

        [Fact]
        public void WrittenBookAndSkullOwner()
        {
            var book = new WrittenBook { Author = "Alex", Title = "Notes", Generation = EnumBook.copy_of_original, Pages = new List<List<TellrawString>> { Text("page one") } };
            // generation comes before author and title, and each page is a JSON text stored as an
            // NBT string.
            Assert.Equal(@"generation:1,author:""Alex"",title:""Notes"",pages:[""{\""text\"":\""\"",\""extra\"":[{\""text\"":\""page one\""}]}""]", FuncWrittenBook.WrittenBook(book));
            var skull = new SkullOwner { Name = "Notch", Id = new UuidLeastMost("069a79f4-44e9-4726-a5be-fca90e38aaf5") };
            // The UUID string is split into four 32-bit groups read as signed big-endian ints. For
            // example, 069a79f4 gives 110787060, and a5befca9 turns negative.
            Assert.Equal(@"SkullOwner:{Id:[I;110787060,1156138790,-1514210135,238594805],Name:""Notch""}", FuncSkullOwner.SkullOwner(skull));
            var textures = new SkullOwner { Properties = new SkullOwnerProperties { Value = new SkullOwnerPropertiesValue { IsPublic = true } } };
            // The texture Value is the Base64 of the UTF-8 JSON built from the properties, and the
            // expected text is computed the same way.
            Assert.Equal(@"SkullOwner:{Properties:{textures:[{Value:""" + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(@"{""isPublic"":true}")) + @"""}]}}", FuncSkullOwner.SkullOwner(textures));
        }

        [Fact]
        public void MobWithGeneralEquipmentAndKindFields()
        {
            var mob = new UniversalMobs
            {
                BaseMob = new Mobs
                {
                    Health = 20, PersistenceRequired = true,
                    HandItems = new EquipmentHand { MainHand = new ItemSlot { Id = EnumItems.iron_sword, Count = 1 } },
                    HandDropChances = new EquipmentDropChanceHand { MainHand = 1 }
                },
                MobCreeper = new Creeper { ExplosionRadius = 6, Powered = true }
            };
            // HandItems has two entries here, so the unset off hand is {}, and HandDropChances
            // fills the off hand with 0.085f. The shared mob fields come before the creeper's
            // powered and ExplosionRadius.
            Assert.Equal(@"Health:20f,HandItems:[{Count:1b,id:""iron_sword""},{}],HandDropChances:[1f,0.085f],PersistenceRequired:1b,powered:1b,ExplosionRadius:6b", FuncUniversalMobs.Mobs(mob));
        }
    }
}
