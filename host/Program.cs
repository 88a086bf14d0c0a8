// The example host: plays the engine's part. It makes the object "JuegoManager" with that component, then
// runs the commands of the script file, or of standard input, one a line (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Reads commands one per line, splits each into words and dispatches on the first word: some drive
/// frames and pointer input through the scene, others reach public static methods and fields by
/// reflection after converting text arguments to the target types. A failing command prints its
/// error and the next line still runs. Type lookups search the game's assembly before
/// UnityEngine's.
/// </summary>
static class Program
{
    static readonly Assembly[] assemblies = { typeof(JuegoManager).Assembly, typeof(GameObject).Assembly };
    /// <summary>The store's and the offer wall's answers that pay: only the store sends them, never the host.</summary>
    static readonly string[] storeOnly = { "LoadUrl", "PurchaseSucc", "PurchaseSuccTapJoy" };

    static void Main(string[] args)
    {
        GameObject.Find("JuegoManager").GetComponent<JuegoManager>();
        // The first argument, when given, is a script path; otherwise commands come from standard
        // input until it ends.
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        for (string line; (line = input.ReadLine()) != null;)
        {
            List<string> words = Words(line);
            // Blank lines and lines whose first word begins with "#" are skipped as comments.
            if (words.Count == 0 || words[0].StartsWith("#"))
                continue;
            try { Run(words, line); }
            catch (Exception e)
            {
                // Method.Invoke wraps the called method's exception in TargetInvocationException,
                // so the inner one is printed to show the real cause.
                Exception cause = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine("error: " + cause.GetType().Name + ": " + cause.Message);
            }
        }
    }

    /// <summary>Words split at spaces; a name with spaces goes in double quotes.</summary>
    static List<string> Words(string line)
    {
        var words = new List<string>();
        // After splitting at quotes, odd pieces lie inside quotes and are kept whole, while even
        // pieces are split at spaces: tap "Boton Si" X gives tap, Boton Si, X.
        string[] quoted = line.Trim().Split('"');
        for (int i = 0; i < quoted.Length; i++)
            if (i % 2 == 1) words.Add(quoted[i]);
            else words.AddRange(quoted[i].Split(' ', StringSplitOptions.RemoveEmptyEntries));
        return words;
    }

    static void Run(List<string> w, string line)
    {
        // A trailing integer word is the repeat count, so "frame 10" runs 10 frames and a bare
        // "frame" runs 1.
        int n = w.Count > 1 && int.TryParse(w[w.Count - 1], out int count) ? count : 1;
        switch (w[0])
        {
            case "frame": Frames(n); break;
            case "add": GameObject.Find(w[1]).GetComponent(w[2]); break;
            case "tap":
                GameObject tapped = GameObject.Find(w[1]);
                tapped.GetComponent(w[2]);
                tapped.SendMessage("OnMouseDown");
                break;
            // Holding takes effect over the frames run here; release clears the pointer before its
            // frames run.
            case "hold": Input.pointed = GameObject.Find(w[1]); Input.held = true; Frames(n); break;
            case "release": Input.held = false; Input.pointed = null; Frames(n); break;
            case "send":
                if (storeOnly.Contains(w[2]))
                    Console.WriteLine(w[2] + " is the store's answer: only the store sends it, and here it answers unpaid.");
                else
                    GameObject.Find(w[1]).SendMessage(w[2], w.Count > 3 ? line.Substring(line.IndexOf(" " + w[2] + " ") + w[2].Length + 2).Trim() : null);
                break;
            case "call": Call(w[1], w.Skip(2).ToArray()); break;
            case "set": Set(w[1], w[2]); break;
            case "show": Show(GameObject.Find(w[1])); break;
            default: Console.WriteLine("unknown command: " + w[0]); break;
        }
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            Scene.Frame();
    }

    static Type TypeOf(string member)
    {
        // The type is the text before the last dot, matched by simple name; First throws when no
        // assembly has it, and Main's catch reports that.
        string name = member.Substring(0, member.LastIndexOf('.'));
        return assemblies.Select(a => a.GetTypes().FirstOrDefault(t => t.Name == name)).First(t => t != null);
    }

    /// <summary>The text as that type: an object of the scene at that path, a pet of the table with that id, or the value written.</summary>
    static object Value(string text, Type to)
    {
        if (to == typeof(GameObject)) return GameObject.Find(text);
        if (to == typeof(pet)) return PetsManager.DameMascota(int.Parse(text));
        // The invariant culture makes "1.5" parse the same whatever the machine's locale.
        return to.IsEnum ? Enum.Parse(to, text) : Convert.ChangeType(text, to, System.Globalization.CultureInfo.InvariantCulture);
    }

    static void Call(string member, string[] args)
    {
        string name = member.Substring(member.LastIndexOf('.') + 1);
        // The first public static overload with that name is taken whose parameters beyond the
        // given arguments are all optional.
        MethodInfo method = TypeOf(member).GetMethods(BindingFlags.Public | BindingFlags.Static)
            .First(m => m.Name == name && m.GetParameters().Length >= args.Length && m.GetParameters().Skip(args.Length).All(p => p.IsOptional));
        ParameterInfo[] parameters = method.GetParameters();
        // Missing trailing arguments take the parameters' declared defaults.
        object[] values = parameters.Select((p, i) => i < args.Length ? Value(args[i], p.ParameterType) : p.DefaultValue).ToArray();
        object result = method.Invoke(null, values);
        if (method.ReturnType != typeof(void))
            Console.WriteLine(member + " = " + (result is Array a ? string.Join(", ", a.Cast<object>()) : result));
    }

    static void Set(string member, string value)
    {
        string name = member.Substring(member.LastIndexOf('.') + 1);
        FieldInfo field = TypeOf(member).GetField(name, BindingFlags.Public | BindingFlags.Static);
        // The literal word "null" stores null instead of being converted.
        field.SetValue(null, value == "null" ? null : Value(value, field.FieldType));
    }

    /// <summary>The record with repeats in a row written once, "xN".</summary>
    static IEnumerable<string> Runs(List<string> record)
    {
        // Each pass counts how many equal entries follow position i, then jumps past them: a, a, b
        // gives "a x2" then "b".
        for (int i = 0, run = 1; i < record.Count; i += run, run = 1)
        {
            while (i + run < record.Count && record[i + run] == record[i])
                run++;
            yield return run > 1 ? record[i] + " x" + run : record[i];
        }
    }

    static void Show(GameObject o)
    {
        Transform t = o.transform;
        Console.WriteLine(o.name + ": position " + t.position + " scale " + t.localScale);
        foreach (Component c in o.components)
        {
            if (c is TextMesh mesh)
                Console.WriteLine("  text: " + mesh.text.Replace("\n", "\n        "));
            if (c is Renderer r)
                Console.WriteLine("  texture: " + string.Join(" | ", r.materials.Select(m => m.mainTexture == null ? "none" : m.mainTexture.name)) + " colour " + r.material.color);
            if (c is Animation a)
                Console.WriteLine("  animations: " + string.Join(", ", Runs(a.record)));
            if (c is MonoBehaviour)
                Console.WriteLine("  script: " + c.GetType().Name);
        }
        // Only direct children are listed, by name.
        foreach (Transform child in t)
            Console.WriteLine("  child: " + child.name);
    }
}
