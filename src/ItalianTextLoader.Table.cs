using System.Collections;

public partial class ItalianTextLoader { public static Hashtable ArrayManagerIt = new Hashtable(); }
