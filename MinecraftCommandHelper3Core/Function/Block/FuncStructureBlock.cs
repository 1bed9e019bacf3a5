/*
 * Writes a structure block's NBT body from its optional fields, using the lowercase keys shown
 * here. Text fields are quoted, and position and size are plain integers. Rotation, mirror and
 * mode use their ToString names in quotes, integrity is a float, seed is a long, and the three
 * flags become 1b or 0b. Unset or blank fields are left out.
 */
using MinecraftCommandHelper3Core.Base.Block;

using System.Collections.Generic;

namespace MinecraftCommandHelper3Core.Function.Block
{
    public static class FuncStructureBlock
    {
        public static string StructureBlock(StructureBlock structureBlock)
        {
            List<string> codes = new List<string>();

            // Name, author and metadata are dropped when blank or whitespace-only, and are
            // otherwise placed between plain double quotes.
            if (!string.IsNullOrWhiteSpace(structureBlock.Name)) codes.Add("name:\"" + structureBlock.Name + "\"");
            if (!string.IsNullOrWhiteSpace(structureBlock.Author)) codes.Add("author:\"" + structureBlock.Author + "\"");
            if (!string.IsNullOrWhiteSpace(structureBlock.Metadata)) codes.Add("metadata:\"" + structureBlock.Metadata + "\"");
            // posX, posY and posZ are each written on their own, so any subset of them may appear.
            if (structureBlock.PosX != null) codes.Add(string.Format("posX:{0}", structureBlock.PosX));
            if (structureBlock.PosY != null) codes.Add(string.Format("posY:{0}", structureBlock.PosY));
            if (structureBlock.PosZ != null) codes.Add(string.Format("posZ:{0}", structureBlock.PosZ));
            if (structureBlock.SizeX != null) codes.Add(string.Format("sizeX:{0}", structureBlock.SizeX));
            if (structureBlock.SizeY != null) codes.Add(string.Format("sizeY:{0}", structureBlock.SizeY));
            if (structureBlock.SizeZ != null) codes.Add(string.Format("sizeZ:{0}", structureBlock.SizeZ));
            // These names come straight from ToString, so the enum member names decide the text
            // written.
            if (structureBlock.Rotation != null) codes.Add("rotation:\"" + structureBlock.Rotation.ToString() + "\"");
            if (structureBlock.Mirror != null) codes.Add("mirror:\"" + structureBlock.Mirror.ToString() + "\"");
            if (structureBlock.Mode != null) codes.Add("mode:\"" + structureBlock.Mode.ToString() + "\"");
            if (structureBlock.Integrity != null) codes.Add(string.Format("integrity:{0}f", structureBlock.Integrity.Value));
            // The seed carries the long suffix l.
            if (structureBlock.Seed != null) codes.Add(string.Format("seed:{0}l", structureBlock.Seed));
            if (structureBlock.IgnoreEntities != null) codes.Add(structureBlock.IgnoreEntities.Value ? "ignoreEntities:1b" : "ignoreEntities:0b");
            if (structureBlock.Showboundingbox != null) codes.Add(structureBlock.Showboundingbox.Value ? "showboundingbox:1b" : "showboundingbox:0b");
            if (structureBlock.Powered != null) codes.Add(structureBlock.Powered.Value ? "powered:1b" : "powered:0b");

            return string.Join(",", codes);
        }
    }
}
