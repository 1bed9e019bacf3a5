/*
 * Checks the exact command text that the static FuncCmd*, FuncAt and FuncTellrawString methods
 * build from populated model objects, one scenario per test. Whole strings are compared, so the
 * tests pin both the content and the key order. Config.AccountName is process-wide static state
 * that is read while selectors are rendered. The constructor resets it before every test, and the
 * Config collection keeps these tests from running at the same time as SettingsTests, which also
 * changes Config. Player() supplies a plain @p target for the commands that need one.
 */
using System.Collections.Generic;
using System.Linq;
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using MinecraftCommandHelper3Core.Base.Entity.Other;
using MinecraftCommandHelper3Core.Base.Entity.Projectile;
using MinecraftCommandHelper3Core.Base.Entity.Vehicles;
using MinecraftCommandHelper3Core.Enum;
using MinecraftCommandHelper3Core.Other.Base;
using MinecraftCommandHelper3Core.Other.Function;
using Xunit;
using EntityItem = MinecraftCommandHelper3Core.Base.Entity.Other.Item;
using Item = MinecraftCommandHelper3Core.Base.Item;

namespace MinecraftCommandHelper3Core.Tests
{
    /// <summary>
    /// The command windows' jobs, through the Func each window calls. Selectors run as a donor set by the test.
    /// </summary>
    [Collection("Config")]
    public class CommandTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and undoes the
        /// account changes that NonDonorGetsPelreNixInPlaceOfSelector makes.
        /// </summary>
        public CommandTests()
        {
            Config.AccountName = "Steve";
        }

        private static At Player() => new At { AtType = EnumAt.p, UseName = false };

        [Fact]
        public void Give()
        {
            var item = new ItemSlot
            {
                Id = EnumItems.diamond_sword,
                Count = 2,
                Tag = new Item
                {
                    Unbreakable = true,
                    Display = new Display { Name = new List<TellrawString> { new TellrawString { Text = "Blade", Color = EnumColorTellraw.red } }, Lore = new List<string> { "sharp" } },
                    Ench = new List<Enchantment> { new Enchantment { Id = EnumEnchantment.sharpness, Lvl = 5 } }
                }
            };
            // The NBT goes straight after the namespaced id and the count comes last. Keys come
            // out as Unbreakable, Enchantments, display whatever the initializer order is. Lvl 5
            // becomes the short 5s. The custom name is a JSON text with an empty root text and the
            // parts under extra, escaped into an NBT string.
            Assert.Equal(@"give @p minecraft:diamond_sword{Unbreakable:1,Enchantments:[{id:""sharpness"",lvl:5s}],display:{Name:""{\""text\"":\""\"",\""extra\"":[{\""text\"":\""Blade\"",\""color\"":\""red\""}]}"",Lore:[""sharp""]}} 2", FuncCmdItem.Item(item, Player()));
        }

        [Fact]
        public void GiveWithoutTagHasNoNbtBraces()
        {
            // With no Tag there are no braces, and an ItemSlot without a Count still ends in 1.
            Assert.Equal("give @p minecraft:stone 1", FuncCmdItem.Item(new ItemSlot { Id = EnumItems.stone }, Player()));
        }

        [Fact]
        public void SelectorWithArguments()
        {
            var at = new At { AtType = EnumAt.a, UseName = false, Limit = 3, Sort = EnumAtSort.nearest, Tag = "red", TagIfnot = true };
            // Arguments come out as tag, limit, sort regardless of the initializer order, and
            // TagIfnot negates the tag to tag=!red.
            Assert.Equal("@a[tag=!red,limit=3,sort=nearest]", FuncAt.At(at));
        }

        [Fact]
        public void NonDonorGetsPelreNixInPlaceOfSelector()
        {
            // With this account the selector is replaced by the literal text PelreNix, but
            // arguments such as limit are kept. A null account gives the same text for a plain @p.
            Config.AccountName = "PelreNix";
            Assert.Equal("PelreNix[limit=1]", FuncAt.At(new At { AtType = EnumAt.a, UseName = false, Limit = 1 }));
            Config.AccountName = null;
            Assert.Equal("PelreNix", FuncAt.At(Player()));
        }

        [Fact]
        public void SummonMob()
        {
            var summon = new Summon
            {
                Entity = EnumEntities.sheep, NowCoord = false, X = 1.234, Y = 64, Z = -5,
                EntityTag = new Entity
                {
                    CustomName = new List<TellrawString> { new TellrawString { Text = "Dolly" } },
                    UniversalMobs = new UniversalMobs
                    {
                        BaseMob = new Mobs { Health = 8, NoAi = true },
                        MobSheep = new Sheep { Sheared = true, Color = EnumColorWool.Pink }
                    }
                }
            };
            // NowCoord false writes absolute coordinates, with 1.234 shortened to 1.23. Health is
            // a float (8f), NoAi becomes NoAI:1b, and the sheep's own fields follow the shared mob
            // fields.
            Assert.Equal(@"summon minecraft:sheep 1.23 64 -5 {CustomName:""{\""text\"":\""\"",\""extra\"":[{\""text\"":\""Dolly\""}]}"",Health:8f,NoAI:1b,Sheared:1b,Color:6}", FuncCmdSummon.Summon(summon));

            var horses = new MobsHorses { Tame = true, ArmorItem = new ItemSlot { Id = EnumItems.diamond_horse_armor, Count = 1 }, SaddleItem = new ItemSlot { Id = EnumItems.saddle, Count = 1 } };
            var horse = new Summon { Entity = EnumEntities.horse, EntityTag = new Entity { UniversalMobs = new UniversalMobs { MobHorse = new Horse { MobHorses = horses } } } };
            // With NowCoord left unset and all coordinates zero, the position is written as ~ ~ ~.
            // The armour and saddle items become compounds with Count before id and no minecraft:
            // prefix.
            Assert.Equal(@"summon minecraft:horse ~ ~ ~ {Tame:1b,ArmorItem:{Count:1b,id:""diamond_horse_armor""},SaddleItem:{Count:1b,id:""saddle""}}", FuncCmdSummon.Summon(horse));
        }

        [Fact]
        public void SummonPassengers()
        {
            var riders = new Entity { Passengers = new List<Entity> { new Entity { Id = EnumEntities.pig }, new Entity { Id = EnumEntities.zombie, Silent = true } } };
            var summon = new Summon { Entity = EnumEntities.area_effect_cloud, EntityTag = riders };
            // Passengers is a list of nested entity compounds, each starting with its id. Fields
            // left unset, as on the pig, add nothing.
            Assert.Equal(@"summon minecraft:area_effect_cloud ~ ~ ~ {Passengers:[{id:""pig""},{id:""zombie"",Silent:1b}]}", FuncCmdSummon.Summon(summon));
        }

        [Fact]
        public void ListSearchMatchesNameOrValueIgnoringCase()
        {
            // The uppercase partial id still finds diamond_sword and nothing else, so Search
            // ignores case and accepts part of the value.
            var found = EnumItemsLang.GetName().Where(item => item.Search("DIAMOND_SW")).ToList();
            Assert.Equal(EnumItems.diamond_sword, Assert.Single(found).EnumValue);
        }

        [Fact]
        public void SummonProjectile()
        {
            var summon = new Summon
            {
                Entity = EnumEntities.arrow, X = 0, Y = 2, Z = 0,
                EntityTag = new Entity
                {
                    MotionX = 0, MotionY = 1.5, MotionZ = 0,
                    UniversalProjectiles = new UniversalProjectiles { Arrow = new Arrow { Damage = 4, Crit = true } }
                }
            };
            // Relative coordinates keep non-zero offsets, so Y 2 gives ~2 while zeros stay a bare
            // ~. Motion is a list of three doubles, and the arrow's damage and crit follow it.
            Assert.Equal("summon minecraft:arrow ~ ~2 ~ {Motion:[0d,1.5d,0d],damage:4d,crit:1b}", FuncCmdSummon.Summon(summon));
        }

        [Fact]
        public void SummonVehicle()
        {
            var summon = new Summon
            {
                Entity = EnumEntities.boat,
                EntityTag = new Entity { UniversalVehicles = new UniversalVehicles { Boat = new Boat { Type = EnumBoatType.birch } } }
            };
            // The boat type is written as a quoted string.
            Assert.Equal(@"summon minecraft:boat ~ ~ ~ {Type:""birch""}", FuncCmdSummon.Summon(summon));
        }

        [Fact]
        public void SummonOther()
        {
            var summon = new Summon
            {
                Entity = EnumEntities.item,
                EntityTag = new Entity
                {
                    UniversalOther = new UniversalOthers { DropItem = new EntityItem { PickupDelay = 40, AnItem = new ItemSlot { Id = EnumItems.apple, Count = 3 } } }
                }
            };
            // The dropped item's PickupDelay is a short, and its stack goes under the key Item.
            Assert.Equal(@"summon minecraft:item ~ ~ ~ {PickupDelay:40s,Item:{Count:3b,id:""apple""}}", FuncCmdSummon.Summon(summon));

            var stand = new ArmorStand { DisabledSlots = true, DisableMainHandAll = true, DisableHelmetPlace = true };
            var armorStand = new Summon { Entity = EnumEntities.armor_stand, EntityTag = new Entity { UniversalOther = new UniversalOthers { ArmorStand = stand } } };
            // The three armour-stand flags are folded into one DisabledSlots number, and no other
            // keys are written.
            Assert.Equal("summon minecraft:armor_stand ~ ~ ~ {DisabledSlots:1048577}", FuncCmdSummon.Summon(armorStand));
        }

        [Fact]
        public void Effect()
        {
            var effect = new PotionEffects { Id = EnumPotionEffects.speed, Duration = 30, Amplifier = 2, ShowParticles = false };
            // ShowParticles false is written as the trailing true, because the last argument of
            // effect give hides particles. The 30 and 2 are seconds and amplifier.
            Assert.Equal("effect give @p minecraft:speed 30 2 true", FuncCmdEffect.Effect(Player(), effect));
        }

        [Fact]
        public void Particle()
        {
            var particle = new Particle
            {
                ParticleName = EnumParticle.dust, DustRed = 1, DustGreen = 0.5, DustBlue = 0, DustSize = 2,
                X = 1.5, Y = 0, Z = -2, Xd = 0.1, Speed = 0.25, Count = 10, Mode = EnumParticleMode.force, Player = Player()
            };
            // Dust takes colour and size (1 0.5 0 2) right after its name, and the position is
            // written relative (~1.5 ~ ~-2). Unset Yd and Zd become 0, followed by speed 0.25,
            // count 10, force mode and the selector from Particle.Player. The At passed as the
            // first argument does not appear in this output.
            Assert.Equal("particle dust 1 0.5 0 2 ~1.5 ~ ~-2 0.1 0 0 0.25 10 force @p", FuncCmdParticle.Particle(new At { AtType = EnumAt.s, UseName = false }, particle));
        }

        [Fact]
        public void TitleAndTellraw()
        {
            var json = new List<TellrawString> { new TellrawString { Text = "Hi", Bold = true } };
            // Unlike give and summon, these commands start with a slash. Subtitle puts title, the
            // target and subtitle before the JSON text.
            Assert.Equal(@"/title @p subtitle {""text"":"""",""extra"":[{""text"":""Hi"",""bold"":true}]}", FuncCmdTellraw.Tellraw(new CmdTellraw { CmdType = EnumTellrawType.Subtitle, CmdAt = Player(), Json = json }));
            Assert.Equal(@"/tellraw @p {""text"":"""",""extra"":[{""text"":""Hi"",""bold"":true}]}", FuncCmdTellraw.Tellraw(new CmdTellraw { CmdType = EnumTellrawType.Tellraw, CmdAt = Player(), Json = json }));
        }

        [Fact]
        public void JsonTextWithColourFormattingAndEvents()
        {
            var text = new TellrawString
            {
                Text = "Click", Color = EnumColorTellraw.gold, Italic = true, Underlined = true,
                ClickEvent = EnumTellrawClickEvent.run_command, ClickEventValue = "/say hi",
                HoverEvent = EnumTellrawHoverEvent.show_text, HoverEventText = new TellrawString { Text = "tip" }
            };
            // The empty second TellrawString adds nothing to extra. Keys follow a fixed order,
            // clickEvent carries action and value, and show_text nests the hover text as an object
            // without the text/extra wrapper.
            Assert.Equal(@"{""text"":"""",""extra"":[{""text"":""Click"",""color"":""gold"",""italic"":true,""underlined"":true,""clickEvent"":{""action"":""run_command"",""value"":""/say hi""},""hoverEvent"":{""action"":""show_text"",""value"":{""text"":""tip""}}}]}", FuncTellrawString.Tellraw(new List<TellrawString> { text, new TellrawString() }));
        }
    }
}
