/// <summary>
/// Disassembly targets, a suit or an item, with None as the zero default.
/// </summary>
public enum eDisassembleType
{
	None,
	DisassembleSuit,
	DisassembleItem
}
