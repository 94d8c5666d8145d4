// What the tests share: the engine's state is static, so tests run one at a time, in the order they are written.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Method metadata tokens follow the order the methods are written, so tests run top to bottom.
/// </summary>
public class InWrittenOrder : ITestCaseOrderer
{
    public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
    {
        return testCases.OrderBy(t => ((IReflectionMethodInfo) t.TestMethod.Method).MethodInfo.MetadataToken);
    }
}

public static class Host
{
    // A press and release, then a little time for what it started.
    public static void Click(float x, float y)
    {
        Engine.Click(x, y);
        // 0.1 s lets the screen change or fade the click started take effect.
        Engine.Run(0.1f);
    }

    // The screens whose background is on show, as the listing names them.
    public static string[] Screens()
    {
        // Only guic_ names count, and the array is empty when none shows.
        return Regex.Matches(Engine.Show(), @"guic_\w+").Select(m => m.Value).ToArray();
    }

    public static string Output(System.Action action)
    {
        StringWriter output = new StringWriter();
        TextWriter standard = System.Console.Out;
        System.Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            // Restored even when the action throws, so later output isn't lost.
            System.Console.SetOut(standard);
        }
        return output.ToString();
    }
}
