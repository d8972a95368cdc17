/*
 * Declares a JNI callback delegate taking the environment, the class and one reference.
 */
using System;

delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
