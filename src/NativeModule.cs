using System.Runtime.InteropServices;
using System.Text;

namespace Telbetra.Version6
{
    /// <summary>
    /// The native functions that create, use and free a CVersion6ToWideCharConverter.
    /// </summary>
    internal static unsafe class NativeModule
    {
        //------------------------------------------------------------
        //------------- Constructors ---------------------------------
        //------------------------------------------------------------
        static NativeModule()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }


        //------------------------------------------------------------
        //------------- Public methods -------------------------------
        //------------------------------------------------------------
        public static CVersion6ToWideCharConverter* create()
        {
            CVersion6ToWideCharConverter* converter = (CVersion6ToWideCharConverter*)NativeMemory.Alloc((nuint)sizeof(CVersion6ToWideCharConverter));
            converter->codePage = 1252;
            return converter;
        }

        // As C++'s delete, a null pointer does nothing.
        public static void delete(CVersion6ToWideCharConverter* converter)
        {
            NativeMemory.Free(converter);
        }

        public static bool ConvertToWideChar(CVersion6ToWideCharConverter* converter, byte[] source, ref string converted)
        {
            // As MultiByteToWideChar, an empty input fails and leaves converted unchanged.
            if(source == null || source.Length == 0)
            {
                return false;
            }

            converted = Encoding.GetEncoding(converter->codePage).GetString(source);
            return true;
        }
    }
}
