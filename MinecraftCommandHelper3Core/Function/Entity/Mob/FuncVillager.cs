/*
 * Builds a villager's SNBT fields, running from the breeding, willingness, restock and inventory
 * fields through the nested VillagerData compound, the gossip list and experience to the trade
 * offers. Villager gathers the top-level fields in a fixed order and hands each offer to
 * VillagerOffer, which returns a complete braced compound. Item slots come from FuncItemSlot and
 * gossip targets from FuncUuidLeastMost. A null member is left out, and a villager with nothing
 * set yields an empty string.
 */
using MinecraftCommandHelper3Core.Base.Entity.Mob;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MinecraftCommandHelper3Core.Function.Entity.Mob
{
    public static class FuncVillager
    {
        public static string Villager(Base.Entity.Mob.Villager villager)
        {
            List<string> parameters = new List<string>();

            if (villager.MobsBreed != null) parameters.Add(FuncMobsBreed.MobsBreed(villager.MobsBreed));
            if (villager.Willing != null) parameters.Add(Convert.ToBoolean(villager.Willing) ? "Willing:1b" : "Willing:0b");
            // LastRestock and LastGossipDecay take the l suffix that marks a long value, so a
            // restock tick of 24000 becomes LastRestock:24000l.
            if (villager.LastRestock != null) parameters.Add($"LastRestock:{villager.LastRestock}l");
            if (villager.LastGossipDecay != null) parameters.Add($"LastGossipDecay:{villager.LastGossipDecay}l");
            if (villager.RestocksToday != null) parameters.Add($"RestocksToday:{villager.RestocksToday}");
            // Each inventory slot fragment is wrapped in braces, giving one compound per list
            // element.
            if (villager.Inventory != null) parameters.Add("Inventory:[" + string.Join(",", villager.Inventory.Select(t => "{" + FuncItemSlot.ItemSlot(t) + "}").ToList()) + "]");
            // VillagerData is emitted when any one of its three parts is set and holds only the
            // parts that are set, so level 2 alone gives VillagerData:{level:2}.
            if (villager.VillagerDataLevel != null || villager.VillagerDataProfession != null || villager.VillagerDataType != null)
            {
                List<string> temp = new List<string>();

                if (villager.VillagerDataLevel != null) temp.Add($"level:{(int)villager.VillagerDataLevel}");
                // Profession and type are quoted and prefixed with the minecraft: namespace.
                if (villager.VillagerDataProfession != null) temp.Add($"profession:\"minecraft:{villager.VillagerDataProfession}\"");
                if (villager.VillagerDataType != null) temp.Add($"type:\"minecraft:{villager.VillagerDataType}\"");

                parameters.Add("VillagerData:{" + string.Join(",", temp) + "}");
            }
            if (villager.Gossips != null)
            {
                List<string> temp = new List<string>();
                // Each gossip becomes its own compound built from whichever of Type, Value and
                // Target are set; a gossip with none of them set still adds {}.
                foreach (VillagerGossip gossip in villager.Gossips)
                {
                    List<string> temp2 = new List<string>();
                    if (gossip.Type != null) temp2.Add($"Type:\"{gossip.Type}\"");
                    if (gossip.Value != null) temp2.Add($"Value:{gossip.Value}");
                    if (gossip.Target != null) temp2.Add(FuncUuidLeastMost.UuidLeastMost(gossip.Target, "Target\u200C"));

                    temp.Add("{" + string.Join(",", temp2) + "}");
                }
                parameters.Add("Gossips:[" + string.Join(",", temp) + "]");
            }
            if (villager.Xp != null) parameters.Add($"Xp:{villager.Xp}");
            // The offers are nested inside a Recipes list within an Offers compound, each element
            // already braced by VillagerOffer.
            if (villager.Offers != null) parameters.Add("Offers:{Recipes:[" + string.Join(",", villager.Offers.Select(t => VillagerOffer(t)).ToList()) + "]}");

            return string.Join(",", parameters);
        }

        /// <summary>
        /// Formats one trade as a complete braced compound, unlike the other builders that return
        /// bare fields, so Villager can join offers straight into the Recipes list; priceMultiplier
        /// takes the f float suffix and the item members become nested compounds.
        /// </summary>
        private static string VillagerOffer(VillagerOffer offer)
        {
            List<string> parameters = new List<string>();

            if (offer.RewardExp != null) parameters.Add(Convert.ToBoolean(offer.RewardExp) ? "rewardExp:1b" : "rewardExp:0b");
            if (offer.MaxUses != null) parameters.Add($"maxUses:{offer.MaxUses}");
            if (offer.Uses != null) parameters.Add($"uses:{offer.Uses}");
            if (offer.Buy != null) parameters.Add("buy:{" + FuncItemSlot.ItemSlot(offer.Buy) + "}");
            if (offer.BuyB != null) parameters.Add("buyB:{" + FuncItemSlot.ItemSlot(offer.BuyB) + "}");
            if (offer.Sell != null) parameters.Add("sell:{" + FuncItemSlot.ItemSlot(offer.Sell) + "}");
            if (offer.Xp != null) parameters.Add($"xp:{offer.Xp}");
            if (offer.PriceMultiplier != null) parameters.Add($"priceMultiplier:{offer.PriceMultiplier}f");
            if (offer.SpecialPrice != null) parameters.Add($"specialPrice:{offer.SpecialPrice}");
            if (offer.Demand != null) parameters.Add($"demand:{offer.Demand}");

            return "{" + string.Join(",", parameters) + "}";
        }
    }
}
