using System.Collections;

public partial class FrenchTexts { public static Hashtable ArrayManagerFr = new Hashtable(); }
