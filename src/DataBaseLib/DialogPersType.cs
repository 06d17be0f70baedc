/*
 * The characters that take part in dialogs, one value each.
 */
namespace DataBaseLib
{
	public enum DialogPersType { Gram, Nasty, Witch, Doctor }
}
