/*
 * An attribute whose constructor takes a type and discards it, storing nothing.
 */
using System;
 
public sealed class MonoPInvokeCallbackAttribute : System.Attribute {
	public MonoPInvokeCallbackAttribute (System.Type type) {}
}
