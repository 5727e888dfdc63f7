/*
 * Wraps a pointer to a native converter that turns byte arrays into strings. The constructor gets
 * the pointer from NativeModule.create, and Convert passes it to NativeModule.ConvertToWideChar on
 * each call. Dispose or the finalizer gives it to NativeModule.delete and then sets the field to
 * null. While the field is null, Convert returns false without calling native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Telbetra.Version6
{
    public class Version6ToWideCharConverter : IDisposable
    {
        /// <summary>
        /// Owned by this instance and set to null once released.
        /// </summary>
        private unsafe CVersion6ToWideCharConverter* nativeConverter;

        //------------------------------------------------------------
        //------------- Constructors ---------------------------------
        //------------------------------------------------------------        
        public unsafe Version6ToWideCharConverter()
        {
            nativeConverter = NativeModule.create();
        }


        //------------------------------------------------------------
        //------------- Destructors ----------------------------------
        //------------------------------------------------------------
        ~Version6ToWideCharConverter()
        {
            // Passing false sends the finalizer path through cleanUp.
            Dispose(false);
        }


        //------------------------------------------------------------
        //------------- Private methods ------------------------------
        //------------------------------------------------------------
        private unsafe void cleanUp()
        {
            // The null check stops a second release from handing a null pointer to delete.
            if(nativeConverter != null)
            {
                NativeModule.delete(nativeConverter);
                // Clearing the field makes later Convert calls return false.
                nativeConverter = null;
            }
        }


        //------------------------------------------------------------
        //------------- Public methods -------------------------------
        //------------------------------------------------------------
        [return:MarshalAs(UnmanagedType.U1)]
        public unsafe bool Convert(byte[] source, ref string converted)
        {
            // This branch is taken after Dispose or cleanUp has cleared the pointer.
            if(nativeConverter == null)
            {
                return false;
            }

            // The result is marshalled back as a single byte per the return attribute.
            return NativeModule.ConvertToWideChar(nativeConverter, source, ref converted);
        }


        //------------------------------------------------------------
        //------------- IDisposable members --------------------------
        //------------------------------------------------------------
        // @see http://www.codeproject.com/dotnet/idisposable.asp
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
                // This path calls delete without checking the pointer for null.
                NativeModule.delete(nativeConverter);
                nativeConverter = null;
            }
            else
            {
                cleanUp();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The pointer is already released, so the finalizer does not need to run.
            GC.SuppressFinalize(this);
        }
    }
}
