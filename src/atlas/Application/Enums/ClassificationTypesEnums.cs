/*
 * Defines classification levels whose Description attributes supply display text, read through
 * EnumDescriptionHelper.
 */
using System.ComponentModel;

namespace Atlas.Application.Enums;

public class ClassificationTypesEnums{

    public enum Levels{
		[Description("N/A")]
		NA = 0,
		[Description("Low")]
		Low = 5,
		[Description("Moderate")]
		Moderate = 10,
		[Description("High")]
		High = 15
	}
}
