/*
 * Command block fields, each null when unset. IsEmpty is true only when all ten are unset, with
 * whitespace-only Command and LastOutput counted as unset; an empty but non-null CustomName list
 * still counts as set.
 */
using System.Collections.Generic;
using MinecraftCommandHelper3Core.Other.Base;

namespace MinecraftCommandHelper3Core.Base.Block
{
	[System.Serializable]
	public class CommandBlock
	{
		public List<TellrawString> CustomName { get; set; } = null;

		public string Command { get; set; } = null;

		public string LastOutput { get; set; } = null;

		public int? SuccessCount { get; set; } = null;

		public bool? TrackOutput { get; set; } = null;

		public bool? Powered { get; set; } = null;

		public bool? Auto { get; set; } = null;

		public bool? ConditionMet { get; set; } = null;

		public bool? UpdateLastExecution { get; set; } = null;

		public long? LastExecution { get; set; } = null;

		public bool IsEmpty() => this.CustomName == null && string.IsNullOrWhiteSpace(this.Command) && string.IsNullOrWhiteSpace(this.LastOutput) && this.SuccessCount == null && this.TrackOutput == null && this.Powered == null && this.Auto == null && this.ConditionMet == null && this.UpdateLastExecution == null && this.LastExecution == null;
	}
}
