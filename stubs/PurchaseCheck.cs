// Stand-in for the store's purchase check server (billing), which is not here. It answers every check
// "unpaid" ("1@<product>"); only a test's own call can make the next answer a paid one.
using System;
using System.Collections.Generic;

public static class PurchaseCheck
{
    static readonly Queue<string> paidForTests = new Queue<string>();

    /// <summary>The server's answer "code@product"; the product is the last segment of the address.</summary>
    public static string Answer(Uri url)
    {
        string product = url.Segments[url.Segments.Length - 1];
        return (paidForTests.Count > 0 && paidForTests.Peek() == product ? "0@" + paidForTests.Dequeue() : "1@" + product);
    }

    /// <summary>For tests only: the next check of that product answers paid.</summary>
    internal static void AnswerPaidForTest(string product) { paidForTests.Enqueue(product); }
}
