/*
 * Collects the mob-specific parts of an entity's data into one comma-joined string without
 * enclosing braces. Shared mob data from FuncMobs comes first, followed by each species section
 * that is set, each produced by its own helper and appended unchanged. Nothing limits how many
 * species sections are set: every non-null one is emitted, in the fixed order of the checks below,
 * so several can end up in one output. FuncEntity.Entity calls this when an entity's UniversalMobs
 * is set.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Base.Entity;
using MinecraftCommandHelper3Core.Function.Entity.Mob;

namespace MinecraftCommandHelper3Core.Function.Entity
{
    /// <summary>
    /// 通用生物
    /// </summary>
    public static class FuncUniversalMobs
    {
        /// <summary>
        /// 通用生物
        /// </summary>
        public static string Mobs(UniversalMobs mobs)
        {
            // The order of the checks alone decides the order of pairs in the output. With no
            // section set the method returns an empty string.
            var l = new List<string>();
            // Common mob data is checked first, so it leads the output whenever it is present.
            if (mobs.BaseMob != null)
            {
                l.Add(FuncMobs.Mobs(mobs.BaseMob));
            }
            if (mobs.MobBat != null)
            {
                l.Add(FuncBat.Bat(mobs.MobBat));
            }
            if (mobs.MobCat != null)
            {
                l.Add(FuncCat.Cat(mobs.MobCat));
            }
            if (mobs.MobChicken != null)
            {
                l.Add(FuncChicken.Chicken(mobs.MobChicken));
            }
            if (mobs.MobCow != null)
            {
                l.Add(FuncCow.Cow(mobs.MobCow));
            }
            if (mobs.MobCreeper != null)
            {
                l.Add(FuncCreeper.Creeper(mobs.MobCreeper));
            }
            if (mobs.MobDragon != null)
            {
                l.Add(FuncDragon.Dragon(mobs.MobDragon));
            }
            if (mobs.MobEnderman != null)
            {
                l.Add(FuncEnderman.Enderman(mobs.MobEnderman));
            }
            if (mobs.MobEndermite != null)
            {
                l.Add(FuncEndermite.Endermite(mobs.MobEndermite));
            }
            if (mobs.MobFox != null)
            {
                l.Add(FuncFox.Fox(mobs.MobFox));
            }
            if (mobs.MobGhast != null)
            {
                l.Add(FuncGhast.Ghast(mobs.MobGhast));
            }
            if (mobs.MobHorse != null)
            {
                l.Add(FuncHorse.Horse(mobs.MobHorse));
            }
            // Donkeys and mules share one section, rendered by FuncHorseChested.HorseChested
            // rather than by a helper named after either animal.
            if (mobs.MobHorseDonkeyAndMule != null)
            {
                l.Add(FuncHorseChested.HorseChested(mobs.MobHorseDonkeyAndMule));
            }
            // Skeleton and zombie horses each have their own section and helper, separate from the
            // regular horse section checked just above.
            if (mobs.MobHorseSkeleton != null)
            {
                l.Add(FuncHorseSkeleton.HorseSkeleton(mobs.MobHorseSkeleton));
            }
            if (mobs.MobHorseZombie != null)
            {
                l.Add(FuncHorseZombie.HorseZombie(mobs.MobHorseZombie));
            }
            // The evocation section goes through FuncIllagerEvocation.Illager, whose method name
            // breaks the naming pattern of the other helpers.
            if (mobs.MobIllagerEvocation != null)
            {
                l.Add(FuncIllagerEvocation.Illager(mobs.MobIllagerEvocation));
            }
            if (mobs.MobIllagerVindication != null)
            {
                l.Add(FuncIllagerVindication.IllagerVindication(mobs.MobIllagerVindication));
            }
            if (mobs.MobLlama != null)
            {
                l.Add(FuncLlama.Llama(mobs.MobLlama));
            }
            if (mobs.MobMooshroom != null)
            {
                l.Add(FuncMooshroom.Mooshroom(mobs.MobMooshroom));
            }
            if (mobs.MobOcelot != null)
            {
                l.Add(FuncOcelot.Ocelot(mobs.MobOcelot));
            }
            if (mobs.MobPanda != null)
            {
                l.Add(FuncPanda.Panda(mobs.MobPanda));
            }
            if (mobs.MobParrot != null)
            {
                l.Add(FuncParrot.Parrot(mobs.MobParrot));
            }
            if (mobs.MobPig != null)
            {
                l.Add(FuncPig.Pig(mobs.MobPig));
            }
            if (mobs.MobPillager != null)
            {
                l.Add(FuncPillager.Pillager(mobs.MobPillager));
            }
            if (mobs.MobPolarBear != null)
            {
                l.Add(FuncPolarBear.PolarBear(mobs.MobPolarBear));
            }
            if (mobs.MobRabbit != null)
            {
                l.Add(FuncRabbit.Rabbit(mobs.MobRabbit));
            }
            if (mobs.MobRavager != null)
            {
                l.Add(FuncRavager.Ravager(mobs.MobRavager));
            }
            if (mobs.MobSheep != null)
            {
                l.Add(FuncSheep.Sheep(mobs.MobSheep));
            }
            if (mobs.MobShulker != null)
            {
                l.Add(FuncShulker.Shulker(mobs.MobShulker));
            }
            if (mobs.MobSlime != null)
            {
                l.Add(FuncSlime.Slime(mobs.MobSlime));
            }
            if (mobs.MobSnowman != null)
            {
                l.Add(FuncSnowman.Snowman(mobs.MobSnowman));
            }
            if (mobs.MobVex != null)
            {
                l.Add(FuncVex.Vex(mobs.MobVex));
            }
            if (mobs.MobVillager != null)
            {
                l.Add(FuncVillager.Villager(mobs.MobVillager));
            }
            // The wandering trader section is rendered by
            // FuncVillagerWanderingTrader.VillagerWanderingTrader, apart from the villager section
            // above it.
            if (mobs.MobWanderingTrader != null)
            {
                l.Add(FuncVillagerWanderingTrader.VillagerWanderingTrader(mobs.MobWanderingTrader));
            }
            if (mobs.MobVillagerGolem != null)
            {
                l.Add(FuncVillagerGolem.VillagerGolem(mobs.MobVillagerGolem));
            }
            if (mobs.MobWitch != null)
            {
                l.Add(FuncWitch.Witch(mobs.MobWitch));
            }
            if (mobs.MobWither != null)
            {
                l.Add(FuncWither.Wither(mobs.MobWither));
            }
            if (mobs.MobWolf != null)
            {
                l.Add(FuncWolf.Wolf(mobs.MobWolf));
            }
            if (mobs.MobZombie != null)
            {
                l.Add(FuncZombie.Zombie(mobs.MobZombie));
            }
            if (mobs.MobZombiePigman != null)
            {
                l.Add(FuncZombiePigman.ZombiePigman(mobs.MobZombiePigman));
            }
            if (mobs.MobZombieVillager != null)
            {
                l.Add(FuncZombieVillager.ZombieVillager(mobs.MobZombieVillager));
            }
            // The fish, turtle, phantom and dolphin checks come last, so their pairs follow all
            // the other species sections.
            if (mobs.MobFish != null)
            {
                l.Add(FuncFish.Fish(mobs.MobFish));
            }
            if (mobs.MobTurtle != null)
            {
                l.Add(FuncTurtle.Turtle(mobs.MobTurtle));
            }
            if (mobs.MobPhantom != null)
            {
                l.Add(FuncPhantom.Phantom(mobs.MobPhantom));
            }
            if (mobs.MobDolphin != null)
            {
                l.Add(FuncDolphin.Dolphin(mobs.MobDolphin));
            }
            // Sections are joined with commas in the order added, and the caller places the result
            // among the entity's other pairs.
            return string.Join(",", l);
        }
    }
}
