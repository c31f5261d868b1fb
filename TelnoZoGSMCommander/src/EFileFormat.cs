/*
 * Names the two file formats, comma- or tab-separated, with fixed integer values.
 */
namespace TelnoZo.GSMCommander
{
	public enum EFileFormat : int
	{
		CSV = 1,
		TSV = 2,
	}
}
