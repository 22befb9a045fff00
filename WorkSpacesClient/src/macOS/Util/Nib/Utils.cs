/*
 * Loads a nib from the main bundle and returns the first top-level object whose runtime type
 * matches a requested type. The AppKit string constants NSNibOwner and NSNibTopLevelObjects are
 * read lazily from the AppKit library by symbol name and cached in static fields. LoadNib uses
 * those constants as keys in the dictionary given to InstantiateNib, with a null owner and a
 * mutable array that AppKit fills with the top-level objects. It returns null if instantiation
 * fails or no object matches.
 */
using Foundation;
using ObjCRuntime;
using AppKit;
using System;

namespace WorkSpacesClient.macOS.Util.Nib
{
    public static class Utils
    {
        /// <summary>
        /// Cached after first use; the lazy check takes no lock, so concurrent first calls may each
        /// do the lookup.
        /// </summary>
        static NSString _NSNibOwner;

        public static NSString NSNibOwner
        {
            get
            {
                if (_NSNibOwner == null)
                {
                    // Opens AppKit, reads the exported NSString constant by symbol name, and then
                    // releases the handle.
                    IntPtr RTLD_DEFAULT = Dlfcn.dlopen(Constants.AppKitLibrary, 0);
                    _NSNibOwner = Dlfcn.GetStringConstant(RTLD_DEFAULT, "NSNibOwner");
                    Dlfcn.dlclose(RTLD_DEFAULT);
                }

                return _NSNibOwner;
            }
        }

        static NSString _NSNibTopLevelObjects;

        public static NSString NSNibTopLevelObjects
        {
            get
            {
                if (_NSNibTopLevelObjects == null)
                {
                    IntPtr RTLD_DEFAULT = Dlfcn.dlopen(Constants.AppKitLibrary, 0);
                    _NSNibTopLevelObjects = Dlfcn.GetStringConstant(RTLD_DEFAULT, "NSNibTopLevelObjects");
                    Dlfcn.dlclose(RTLD_DEFAULT);
                }

                return _NSNibTopLevelObjects;
            }
        }


        /// <summary>
        /// FileName is a nib name in the main bundle. Matching uses exact type equality, so a
        /// subclass of ClassType is not returned.
        /// </summary>
        public static object LoadNib(string FileName, Type ClassType)
        {
            // start with null
            object ret = null;

            // Ready to load the NIB
            NSNib nib = new NSNib(FileName, NSBundle.MainBundle);

            // which view are we loading
            NSMutableArray objects = new NSMutableArray();

            // Load the NIB
            NSDictionary topLevelObjects =
                NSDictionary.FromObjectsAndKeys(new object[] { ret, objects }, new object[] { NSNibOwner, NSNibTopLevelObjects });
            // The dictionary passes the owner (null here) and the array that instantiation fills
            // with the nib's top-level objects.
            if (nib.InstantiateNib(topLevelObjects))
            {
                // get new view object
                for (uint i = 0; i < objects.Count; i++)
                {
                    // Wraps each native handle as its managed NSObject so its runtime type can be
                    // compared.
                    NSObject obj = Runtime.GetNSObject(objects.ValueAt(i));
                    if (obj.GetType() == ClassType)
                    {
                        // load it
                        return obj;
                    }
                }
            }

            // did not load
            return ret;
        }
    }
}
