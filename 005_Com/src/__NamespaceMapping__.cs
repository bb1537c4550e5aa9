using System;

/// <summary>
/// Letters encode the native signature: P pointer, L object handle, J long, returning handle.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLLLJJ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, long p3, long p4);
