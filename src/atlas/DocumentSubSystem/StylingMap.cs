/*
 * Public class with no members, fields or behaviour declared.
 */
namespace Atlas.DocumentSubSystem;

public class StylingMap
{
}
