/*
 * Contract for objects that expose a title and can refresh their displayed texts.
 */
namespace TelnoZo.GSMCommander.Localization
{
	public interface ILocalizable
	{
		string Title { get; }

		void Localize(bool localizeChildren);
	}
}
