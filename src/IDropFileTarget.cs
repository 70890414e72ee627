/*
 * Declares a single contract for receiving a group of files to open.
 */
namespace FileManager
{
	public interface IDropFileTarget
	{
		/// <summary>
		/// System.Array fixes no element type, so callers and implementers must agree on it.
		/// </summary>
		void OpenFiles(System.Array files);
	}
}
