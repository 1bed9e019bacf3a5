/*
 * Structure block fields: name, author and metadata strings, position and size triples, rotation,
 * mirror and mode enums, integrity, seed and three flags, each nullable.
 */
using MinecraftCommandHelper3Core.Enum;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class StructureBlock
	{
		public string Name { get; set; } = null;

		public string Author { get; set; } = null;

		public string Metadata { get; set; } = null;

		public int? PosX { get; set; } = null;

		public int? PosY { get; set; } = null;

		public int? PosZ { get; set; } = null;

		public int? SizeX { get; set; } = null;

		public int? SizeY { get; set; } = null;

		public int? SizeZ { get; set; } = null;

		public EnumStructureBlockRotation? Rotation { get; set; } = null;

		public EnumStructureBlockMirror? Mirror { get; set; } = null;

		public EnumStructureBlockMode? Mode { get; set; } = null;

		public float? Integrity { get; set; } = null;

		public long? Seed { get; set; } = null;

		public bool? IgnoreEntities { get; set; } = null;

		public bool? Showboundingbox { get; set; } = null;

		public bool? Powered { get; set; } = null;

		/// <summary>
		/// All seventeen fields must be unset for true, with whitespace-only Name, Author and
		/// Metadata counted as unset.
		/// </summary>
		public bool IsEmpty() => string.IsNullOrWhiteSpace(this.Name) && string.IsNullOrWhiteSpace(this.Author) && string.IsNullOrWhiteSpace(this.Metadata) && this.PosX == null && this.PosY == null && this.PosZ == null && this.SizeX == null && this.SizeY == null && this.SizeZ == null && this.Rotation == null && this.Mirror == null && this.Mode == null && this.Integrity == null && this.Seed == null && this.IgnoreEntities == null && this.Showboundingbox == null && this.Powered == null;
	}
}
