/*
 * Converts a JavaScript object's own properties into a string-keyed .NET dictionary: primitives
 * become CLR values, nested objects become nested dictionaries through recursion, and functions
 * become single-line source text via AsFunctionString.
 */
using System;
using System.Collections.Generic;
using Jint;
using Jint.Native;
using Jint.Native.Function;

namespace MelonRuntime.JintExtensions
{
    public static class JsValueExtensions
    {
        public static IDictionary<String, object> AsDictionary(this JsValue target, bool includeCallables = true)
        {
            var result = new Dictionary<String, object>();
            foreach (var p in target.AsObject().GetOwnProperties())
            {
                var pv = p.Value.Value;
                if (!pv.IsObject())
                {
                    result[p.Key.AsString()] = pv.ToObject();
                }
                else
                {
                    // Functions are objects too, so they are checked before the generic object
                    // case; with includeCallables false their keys are left out entirely.
                    if (pv is Function)
                    {
                        if (includeCallables)
                        {
                            result[p.Key.AsString()] = pv.AsFunctionString();
                        }
                    } else
                    {
                        result[p.Key.AsString()] = pv.AsDictionary(includeCallables);
                    }
                }
            }
            return result;
        }

        public static String AsFunctionString(this JsValue function)
        {
            // Drops newlines, then turns each four-space run into one space, so "f() {\n    return
            // 1;\n}" becomes "f() { return 1;}".
            return ((ScriptFunction)function.AsObject()).ToString().Replace("\n", "").Replace("    ", " ");
        }
    }
}
