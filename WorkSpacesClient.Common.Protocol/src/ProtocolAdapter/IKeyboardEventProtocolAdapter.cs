/*
 * Key input contract: scan codes with an extended flag, virtual key codes or Unicode characters,
 * each as paired down and up calls, plus a language setter returning bool.
 */
namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter
{
    public interface IKeyboardEventProtocolAdapter
    {
        void ScanCodeDown(uint scancode, bool isExtended);
        void ScanCodeUp(uint scancode, bool isExtended);
        void VirtualKeyCodeDown(int keycode);
        void VirtualKeyCodeUp(int keycode);
        void UnicodeDown(char unicodeCharacter);
        void UnicodeUp(char unicodeCharacter);
        bool SetKeyboardLanguage(string language);
    }
}
