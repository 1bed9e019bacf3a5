/*
 * Writes a quoted JSON key whose value is a min/max range object, a single number, or an empty
 * object, depending on which bounds are given.
 */
using System;

namespace MinecraftCommandHelper3Core.Function
{
    public class FuncJsonMinMax
    {
        public string Generate(string keyName, int? minValue, int? maxValue, bool canMerge = true)
        {
            // A null int? turns into an empty string through ToString, so these tests are null
            // checks. Two nulls give "level":{}.
            if (
                    //空或null
                    String.IsNullOrEmpty(minValue.ToString()) && String.IsNullOrEmpty(maxValue.ToString())
                    )
            {
                return $"\"{keyName}\":{{}}";
            }
            else if (
                    //一空或一null
                    String.IsNullOrEmpty(minValue.ToString()) || String.IsNullOrEmpty(maxValue.ToString())
                    )
            {
                // With only one bound, only that bound is written, so ("level", 3, null) gives
                // "level":{"min":3}.
                if (!String.IsNullOrEmpty(minValue.ToString()))
                {
                    return $"\"{keyName}\":{{\"min\":{minValue}}}";
                }
                else
                {
                    return $"\"{keyName}\":{{\"max\":{maxValue}}}";
                }
            }
            else
            {
                // Equal bounds collapse to a bare number unless canMerge is false. For example,
                // ("level", 3, 3) gives "level":3, while with canMerge false it gives
                // "level":{"min":3,"max":3}.
                if (int.Parse(minValue.ToString()) == int.Parse(maxValue.ToString()))
                {

                    if (!canMerge)
                    {
                        return $"\"{keyName}\":{{\"min\":{minValue},\"max\":{maxValue}}}";
                    }
                    else
                    {
                        return $"\"{keyName}\":{minValue}";
                    }
                }
                else
                {
                    return $"\"{keyName}\":{{\"min\":{minValue},\"max\":{maxValue}}}";
                }
            }
        }
    }
}
