using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace DCVcocoabindings
{
    // @interface DcvCocoaConnection : NSObject
    [BaseType(typeof(NSObject))]
    interface DcvCocoaConnection
    {
        // @property (readonly, nonatomic, strong) DcvCocoaAudio * _Nonnull audio;
        [Export("audio", ArgumentSemantic.Strong)]
        DcvCocoaAudio Audio { get; }

        // -(void)disconnect;
        [Export("disconnect")]
        void Disconnect();

        // @property (readonly, nonatomic, strong) DcvCocoaDisplay * _Nonnull display;
        [Export("display", ArgumentSemantic.Strong)]
        DcvCocoaDisplay Display { get; }

        // @property (nonatomic, strong) NSString * extensionData;
        [NullAllowed, Export("extensionData", ArgumentSemantic.Strong)]
        string ExtensionData { get; set; }

        // @property (readonly, nonatomic, strong) DcvCocoaFilestorage * _Nonnull filestorage;
        [Export("filestorage", ArgumentSemantic.Strong)]
        DcvCocoaFilestorage Filestorage { get; }

        // @property (readonly, nonatomic, strong) DcvCocoaInfo * _Nonnull info;
        [Export("info", ArgumentSemantic.Strong)]
        DcvCocoaInfo Info { get; }

        // @property (readonly, nonatomic, strong) DcvCocoaKeyboard * _Nonnull keyboard;
        [Export("keyboard", ArgumentSemantic.Strong)]
        DcvCocoaKeyboard Keyboard { get; }

        // @property (readonly, nonatomic, strong) DcvCocoaPointer * _Nonnull pointer;
        [Export("pointer", ArgumentSemantic.Strong)]
        DcvCocoaPointer Pointer { get; }

        // -(BOOL)sendCustomChannelMessage:(NSString * _Nonnull)namespace name:(NSString * _Nonnull)name message:(NSData * _Nonnull)message;
        [Export("sendCustomChannelMessage:name:message:")]
        bool SendCustomChannelMessage(string @namespace, string name, NSData message);

        // @property (readonly, nonatomic, strong) DcvCocoaSmartcard * _Nonnull smartcard;
        [Export("smartcard", ArgumentSemantic.Strong)]
        DcvCocoaSmartcard Smartcard { get; }

        // @property (readonly, nonatomic) DcvCocoaClientStatus status;
        [Export("status")]
        DcvCocoaClientStatus Status { get; }

        // @property (readonly, nonatomic, strong) DcvCocoaWebauthn * _Nonnull webauthn;
        [Export("webauthn", ArgumentSemantic.Strong)]
        DcvCocoaWebauthn Webauthn { get; }

        // @property (readonly, nonatomic, strong) DcvCocoaWebcam * _Nonnull webcam;
        [Export("webcam", ArgumentSemantic.Strong)]
        DcvCocoaWebcam Webcam { get; }
    }
}
