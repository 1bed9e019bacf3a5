using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;

namespace MinecraftCommandHelper3Core.Base.Entity
{
    /// <summary>
    /// 通用生物。
    /// </summary>
    /// <remarks>
    /// 處理各種類型的生物（隨著新版本會逐漸增多）。
    /// </remarks>
    [Serializable]
    public class UniversalMobs
    {
        /// <summary>
        /// 通用生物代碼。
        /// </summary>
        public Mobs BaseMob { get; set; }

        /// <summary>
        /// 蝙蝠
        /// </summary>
        public Bat MobBat { get; set; }

        /// <summary>
        /// 貓貓
        /// </summary>
        public Cat MobCat { get; set; }

        /// <summary>
        /// 雞仔
        /// </summary>
        public Chicken MobChicken { get; set; }

        /// <summary>
        /// 哞哞哞～
        /// </summary>
        public Cow MobCow { get; set; }

        /// <summary>
        /// 苦力怕
        /// </summary>
        public Creeper MobCreeper { get; set; }

        /// <summary>
        /// Ender 末地巨龍
        /// </summary>
        public Dragon MobDragon { get; set; }

        /// <summary>
        /// 終界使者
        /// </summary>
        public Enderman MobEnderman { get; set; }

        /// <summary>
        /// 終界蟎
        /// </summary>
        public Endermite MobEndermite { get; set; }

        /// <summary>
        /// 狐狸
        /// </summary>
        public Fox MobFox { get; set; }

        /// <summary>
        /// 地獄幽靈
        /// </summary>
        public Ghast MobGhast { get; set; }

        /// <summary>
        /// 馬
        /// </summary>
        public Horse MobHorse { get; set; }

        /// <summary>
        /// 驢或騾
        /// </summary>
        public HorseChested MobHorseDonkeyAndMule { get; set; }

        /// <summary>
        /// 骷髏馬
        /// </summary>
        public HorseSkeleton MobHorseSkeleton { get; set; }

        /// <summary>
        /// 僵屍馬
        /// </summary>
        public HorseZombie MobHorseZombie { get; set; }

        /// <summary>
        /// 召喚魔法師
        /// </summary>
        public IllagerEvocation MobIllagerEvocation { get; set; }

        /// <summary>
        /// 衛道士
        /// </summary>
        public IllagerVindication MobIllagerVindication { get; set; }

        /// <summary>
        /// 羊駝
        /// </summary>
        public Llama MobLlama { get; set; }

        /// <summary>
        /// 哞菇
        /// </summary>
        public Mooshroom MobMooshroom { get; set; }

        /// <summary>
        /// 豹貓
        /// </summary>
        public Ocelot MobOcelot { get; set; }

        /// <summary>
        /// 熊貓
        /// </summary>
        public Panda MobPanda { get; set; }

        /// <summary>
        /// 鸚鵡
        /// </summary>
        public Parrot MobParrot { get; set; }

        /// <summary>
        /// 阿豬
        /// </summary>
        public Pig MobPig { get; set; }

        /// <summary>
        /// 劫掠者
        /// </summary>
        public Pillager MobPillager { get; set; }

        /// <summary>
        /// 北極熊
        /// </summary>
        public PolarBear MobPolarBear { get; set; }

        /// <summary>
        /// 兔仔
        /// </summary>
        public Rabbit MobRabbit { get; set; }

        /// <summary>
        /// 劫毀獸
        /// </summary>
        public Ravager MobRavager { get; set; }

        /// <summary>
        /// 綿羊
        /// </summary>
        public Sheep MobSheep { get; set; }

        /// <summary>
        /// 界包
        /// </summary>
        public Shulker MobShulker { get; set; }

        /// <summary>
        /// 史萊姆
        /// </summary>
        public Slime MobSlime { get; set; }

        /// <summary>
        /// 雪人
        /// </summary>
        public Snowman MobSnowman { get; set; }

        /// <summary>
        /// 惱鬼
        /// </summary>
        public Vex MobVex { get; set; }

        /// <summary>
        /// 村民 NPC
        /// </summary>
        public Villager MobVillager { get; set; }

        /// <summary>
        /// 旅行村民
        /// </summary>
        public VillagerWanderingTrader MobWanderingTrader { get; set; }

        /// <summary>
        /// 鐵巨人
        /// </summary>
        public VillagerGolem MobVillagerGolem { get; set; }

        /// <summary>
        /// 女巫
        /// </summary>
        public Witch MobWitch { get; set; }

        /// <summary>
        /// 凋零怪
        /// </summary>
        public Wither MobWither { get; set; }

        /// <summary>
        /// 狼
        /// </summary>
        public Wolf MobWolf { get; set; }

        /// <summary>
        /// 僵屍
        /// </summary>
        public Zombie MobZombie { get; set; }

        /// <summary>
        /// 僵屍豬人
        /// </summary>
        public ZombiePigman MobZombiePigman { get; set; }

        /// <summary>
        /// 村民化僵屍
        /// </summary>
        public ZombieVillager MobZombieVillager { get; set; }

        /// <summary>
        /// 魚
        /// </summary>
        public Fish MobFish { get; set; }

        /// <summary>
        /// 海龜
        /// </summary>
        public Turtle MobTurtle { get; set; }

        /// <summary>
        /// 夜魅
        /// </summary>
        public Phantom MobPhantom { get; set; }

        /// <summary>
        /// 海豚
        /// </summary>
        public Dolphin MobDolphin { get; set; }

        /// <summary>
        /// 判斷該物件是否是一個空物件。
        /// </summary>
        /// <returns>若物件為空，則回傳 true。</returns>
        public bool IsEmpty() {
            // Each slot is tested only for a null reference; the slot's own IsEmpty is never
            // called. BaseMob = new Mobs() with nothing filled in therefore already makes this
            // object non-empty. Blank slots have to be cleared to null for the object to report
            // empty. Several slots may be non-null at once; nothing here limits the object to one
            // mob kind. BaseMob is checked the same way as the specific slots. The chain stops at
            // the first non-null slot. Each new mob property has to be added to this chain; one
            // left out would let an object holding only that mob report empty.
            return this.BaseMob == null &&

                this.MobBat == null &&
                this.MobCat == null &&
                this.MobChicken == null &&
                this.MobCow == null &&
                this.MobCreeper == null &&
                this.MobDragon == null &&
                this.MobEnderman == null &&
                this.MobEndermite == null &&
                this.MobFox == null &&
                this.MobGhast == null &&
                this.MobHorse == null &&
                this.MobHorseDonkeyAndMule == null &&
                this.MobHorseSkeleton == null &&
                this.MobHorseZombie == null &&
                this.MobIllagerEvocation == null &&
                this.MobIllagerVindication == null &&
                this.MobLlama == null &&
                this.MobMooshroom == null &&
                this.MobOcelot == null &&
                this.MobPanda == null &&
                this.MobParrot == null &&
                this.MobPig == null &&
                this.MobPillager == null &&
                this.MobPolarBear == null &&
                this.MobRabbit == null &&
                this.MobRavager == null &&
                this.MobSheep == null &&
                this.MobShulker == null &&
                this.MobSlime == null &&
                this.MobSnowman == null &&
                this.MobVex == null &&
                this.MobVillager == null &&
                this.MobWanderingTrader == null &&
                this.MobVillagerGolem == null &&
                this.MobWitch == null &&
                this.MobWither == null &&
                this.MobWolf == null &&
                this.MobZombie == null &&
                this.MobZombiePigman == null &&
                this.MobZombieVillager == null &&
                this.MobFish == null &&
                this.MobTurtle == null &&
                this.MobPhantom == null &&
                this.MobDolphin == null;
        }
    }
}
