/*
 * Declares StickerPage as an empty internal class with no members.
 */
namespace PrilaTro.StickerCollectionScreen
{
	internal class StickerPage
	{
	}
}
