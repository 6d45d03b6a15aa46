/*
 * Creates or opens a Windows named file mapping so that two processes can share one memory block.
 * The creating side calls CreateMapping, which picks the first unused numbered name and maps a
 * view of it. The other side passes that number to OpenMapping. Both paths store the mapping
 * handle and the view pointer in the same fields, and Dispose releases them.
 */
using System;


namespace ValriTec
{
  internal class SharedMemoryChannel : IDisposable
  {
    internal const UInt32 bufsize = 27648001;
    
    internal IntPtr data = IntPtr.Zero;
    internal IntPtr file = IntPtr.Zero;
    internal int key = 0;
    internal string keyname;

    public SharedMemoryChannel () {
      data = IntPtr.Zero;
      file = IntPtr.Zero;
    }
    
    ~SharedMemoryChannel () {
      Dispose (false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Unmaps the view before closing the mapping handle, and zeroes both fields so that a second
    /// call does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (data != IntPtr.Zero) {
        NativeMethods.UnmapViewOfFile (data);
      }
      if (file != IntPtr.Zero) {
        NativeMethods.CloseHandle (file);
      }
      data = IntPtr.Zero;
      file = IntPtr.Zero;
    }

    internal bool CreateMapping (UInt32 size) {
      int e = 0;
      bool created = false;

      this.key = 0;
      // The loop ends once a create call reports no error. A name that already exists has its
      // handle closed, and the next key is tried, so if keys 1 and 2 are taken the mapping gets
      // key 3.
      while (!created) {
        this.key++;
        if (this.key > 50000) {
          throw new Exception("Shared memory key overflow. The memory does not want to be shared.");
        }
        this.keyname = String.Format ("valritec-surface-{0}", this.key);

        this.file = NativeMethods.CreateFileMapping (
          0, IntPtr.Zero, 
          (UInt32) NativeMethods.FAF.PAGE_READWRITE,
          0, size,
          this.keyname);

        e = NativeMethods.GetLastError ();
        
        if (e == NativeMethods.ERROR_ALREADY_EXISTS) {
          NativeMethods.CloseHandle (this.file);
          this.file = IntPtr.Zero;
        }
        created = e == 0;        
      }
      
      if (e == 0) {
        this.data = NativeMethods.MapViewOfFile (this.file,
                                                 0x001F, // Read Write access
                                                 0, 0, 0);
        e = NativeMethods.GetLastError ();
      }
      // True only when the view was mapped without error.
      return e == 0;
    }
    
    internal int OpenMapping (int mapKey) {
      this.key = mapKey;
      this.keyname = String.Format ("valritec-surface-{0}", key);

      this.file = NativeMethods.OpenFileMapping (0x0002 | 0x0004, false, 
                              this.keyname);
      int err = NativeMethods.GetLastError ();
            
      if (file == IntPtr.Zero)
        throw new Exception ("Error: OpenFileMapping returned empty file");
        
      this.data = NativeMethods.MapViewOfFile (this.file,
                                               0x0002 | 0x0004,
                                               0, 0, 0);
            
      err = NativeMethods.GetLastError ();
      
      // Returns the error code left after mapping the view, where 0 means success.
      return err;
    }
  }
  
};
