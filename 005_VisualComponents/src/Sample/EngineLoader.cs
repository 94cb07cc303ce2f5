/*
 * Loads the OCR engine library by full path from the startup folder, looks up three functions it
 * exports and calls GetEngineObject to get the IEngine that the Engine property returns. While
 * loading, the process current directory is set to the library's folder, and the finally block
 * restores it even on failure. If any step fails, the constructor drops the engine reference,
 * frees the library and rethrows. Dispose needs every engine object to be released first: it
 * forces garbage collection, deinitializes the engine and frees the library only when
 * DllCanUnloadNow returns 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

using FREngine;

namespace Sample
{
	public class EngineLoader : IDisposable
	{
		public EngineLoader()
		{
			string oemDllPath = Path.Combine(FreConfig.GetDllFolder(), "FREngine.dll");

			String devSN = FreConfig.GetDeveloperSN();


			string curentcur = System.Environment.CurrentDirectory;
			// The old value is saved above so that the finally block can put it back whether
			// loading succeeds or throws.
			System.Environment.CurrentDirectory = Path.GetDirectoryName(oemDllPath);

			dllHandle = LoadLibrary(oemDllPath);

			try
			{
				if (dllHandle == IntPtr.Zero)
				{
					throw new Exception("Can't load " + oemDllPath);
				}

				//get pointer to fucntion
				IntPtr getEngineObjectFunctionPointer = GetProcAddress(dllHandle, "GetEngineObject");
				if (getEngineObjectFunctionPointer == IntPtr.Zero)
				{
					throw new Exception("Can't find GetEngineObject function");
				}

				IntPtr deinitializeEngineFunctionPointer = GetProcAddress(dllHandle, "DeinitializeEngine");
				if (deinitializeEngineFunctionPointer == IntPtr.Zero)
				{
					throw new Exception("Can't find DeinitializeEngine function");
				}

				IntPtr dllCanUnloadNowFunctionPointer = GetProcAddress(dllHandle, "DllCanUnloadNow");
				if (dllCanUnloadNowFunctionPointer == IntPtr.Zero)
				{
					throw new Exception("Can't find DllCanUnloadNow function");
				}

				//create delegate to function
				getEngineObject = (GetEngineObject)Marshal.GetDelegateForFunctionPointer(getEngineObjectFunctionPointer, typeof(GetEngineObject));
				deinitializeEngine = (DeinitializeEngine)Marshal.GetDelegateForFunctionPointer(deinitializeEngineFunctionPointer, typeof(DeinitializeEngine));
				dllCanUnloadNow = (DllCanUnloadNow)Marshal.GetDelegateForFunctionPointer(dllCanUnloadNowFunctionPointer, typeof(DllCanUnloadNow));

				//call GetEngineObject
				int result = getEngineObject(	null,
												@"c:\windows\SelnezoOCR.LocalLicense",
												"<LICENSE_PASSWORD>",
												ref engine);
				// Throws only for a negative HRESULT, so a zero or other non-negative result from
				// GetEngineObject counts as success.
				Marshal.ThrowExceptionForHR(result);
			}
			catch (Exception)
			{
				// The reference is dropped and finalizers are run before FreeLibrary, so no
				// runtime wrapper for the engine is left pointing into the unloaded library.
				engine = null;
				GC.Collect();
				GC.WaitForPendingFinalizers();

				FreeLibrary(dllHandle);
				dllHandle = IntPtr.Zero;

				getEngineObject = null;
				deinitializeEngine = null;
				dllCanUnloadNow = null;

				throw;
			}
			finally
			{
				System.Environment.CurrentDirectory = curentcur;
			}
		}

        public void Dispose()
        {
            // engine doubles as the disposed flag, so a second Dispose call does nothing.
            if (engine == null)
			    return;
            engine = null;
            // Two collect-and-wait rounds also catch objects that become unreachable only when the
            // first round's finalizers run, so no engine objects are still held when
            // DeinitializeEngine runs.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            int result = deinitializeEngine();
            result = dllCanUnloadNow();
            // A result of 0 means the library may be unloaded. Any other result, such as 1, leaves
            // it loaded, but the handle is still cleared below.
            if (result == 0)
                FreeLibrary(dllHandle);
            dllHandle = IntPtr.Zero;
            getEngineObject = null;
            deinitializeEngine = null;
            dllCanUnloadNow = null;
            // This runs after every field is cleared, so even when it throws, the loader stays
            // disposed and a later Dispose returns at once.
            Marshal.ThrowExceptionForHR(result);
        }


		public IEngine Engine
		{
			get
			{
				return this.engine;
			}
		}

		//import functions form kernel32.dll
		#region Kernel32

		[DllImport("kernel32.dll")]
		private static extern IntPtr LoadLibrary(string dllToLoad);

		[DllImport("kernel32.dll")]
		private static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

		[DllImport("kernel32.dll")]
		private static extern bool FreeLibrary(IntPtr hModule);

		#endregion

		#region Define prototypes for functions from oem FREngine.dll

		/*
		HRESULT __stdcall GetEngineObject(const char* devSN, const char* res1,const char* res2, IEngine **engine);
		HRESULT __stdcall DeinitializeEngine();
		HRESULT __stdcall DllCanUnloadNow();
		*/

		[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
		private delegate int GetEngineObject(string devSN, string reserved1, string reserved2, ref IEngine engine);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int DeinitializeEngine();

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int DllCanUnloadNow();

		#endregion

		#region Fields and properties

		/// <summary>
		/// Stays null until GetEngineObject succeeds and is reset to null by Dispose.
		/// </summary>
		private IEngine engine = null;
		private IntPtr dllHandle = IntPtr.Zero;

		private GetEngineObject getEngineObject = null;
		private DeinitializeEngine deinitializeEngine = null;
		private DllCanUnloadNow dllCanUnloadNow = null;

		#endregion


	}
}
