/*
 * Attribute that stores the type passed when a method is tagged with it.
 */
using System;

public class MonoPInvokeCallbackAttribute : Attribute {
    private Type type;
    public MonoPInvokeCallbackAttribute(Type t) {
        type = t;
    }
}
