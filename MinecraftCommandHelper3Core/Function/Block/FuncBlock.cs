/*
 * Assembles the full NBT body for a block by asking each block-type serializer for its entries and
 * joining the parts with commas. Every property of the Block model is optional and independent, so
 * several sections can be combined, and their order in the output follows the order of the checks
 * below. The result has no outer braces; the caller adds them.
 */
using MinecraftCommandHelper3Core.Base;
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;
using System.Linq;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncBlock
    {
        /// <summary>
        /// Each check runs on its own, so a block with both Banner and Beacon set gets both sets of
        /// entries, with the banner's first.
        /// </summary>
        public static string Block(Base.Block.Block block)
        {
            List<string> codes = new List<string>();

            // BlockEntity is checked first, so id and the x, y, z coordinates lead the output when
            // set.
            if (block.BlockEntity != null) codes.Add(FuncBlockEntity.EntityBlock(block.BlockEntity));
            if (block.Banner != null) codes.Add(FuncBanner.Banner(block.Banner));
            if (block.Beacon != null) codes.Add(FuncBeacon.Beacon(block.Beacon));
            if (block.Bed != null) codes.Add(FuncBed.Bed(block.Bed));
            if (block.Beehive != null) codes.Add(FuncBeehive.Beehive(block.Beehive));
            if (block.BrewingStand != null) codes.Add(FuncBrewingStand.BrewingStand(block.BrewingStand));
            if (block.Campfire != null) codes.Add(FuncCampfire.Campfire(block.Campfire));
            if (block.Cauldron != null) codes.Add(FuncCauldron.Cauldron(block.Cauldron));
            // One serializer covers chests, dispensers and droppers; FuncHopper also reuses it.
            if (block.ChestOrDispenserOrDropper != null) codes.Add(FuncChestDispenserDropper.Chest(block.ChestOrDispenserOrDropper));
            if (block.CommandBlock != null) codes.Add(FuncCommandBlock.CommandBlock(block.CommandBlock));
            if (block.Comparator != null) codes.Add(FuncComparator.Comparator(block.Comparator));
            if (block.Conduit != null) codes.Add(FuncConduit.Conduit(block.Conduit));
            if (block.EnchantingTable != null) codes.Add(FuncEnchantingTable.EnchantingTable(block.EnchantingTable));
            if (block.EndGateway != null) codes.Add(FuncEndGateway.EndGateway(block.EndGateway));
            if (block.Furnace != null) codes.Add(FuncFurnace.Furnace(block.Furnace));
            if (block.Hopper != null) codes.Add(FuncHopper.Hopper(block.Hopper));
            if (block.Jukebox != null) codes.Add(FuncJukebox.Jukebox(block.Jukebox));
            if (block.Lectern != null) codes.Add(FuncLectern.Lectern(block.Lectern));
            if (block.Piston != null) codes.Add(FuncPiston.Piston(block.Piston));
            if (block.Sign != null) codes.Add(FuncSign.Sign(block.Sign));
            if (block.Skull != null) codes.Add(FuncSkull.Skull(block.Skull));
            if (block.Spawner != null) codes.Add(FuncSpawner.Spawner(block.Spawner));
            if (block.StructureBlock != null) codes.Add(FuncStructureBlock.StructureBlock(block.StructureBlock));

            // Parts are joined with a single comma, the same separator each serializer uses
            // internally.
            return string.Join(",", codes);
        }

    }
}
