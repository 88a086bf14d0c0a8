public partial class PetsManager {
   
   /// <summary>
   /// Singleton guard. getPetsManager checks it for null, so the XML is read only on the first
   /// call.
   /// </summary>
   private static PetsManager petsmanager = null;
   private static System.Collections.Hashtable ArrayPetsXml = new System.Collections.Hashtable();
   /// <summary>
   /// There are 351 fixed slots, and each is null until LoadPetsManager fills it.
   /// </summary>
   public static pet[] Pets = new pet[351];


   #region Constructor de la Clase

   public PetsManager()
   {}
   #endregion

   /// <summary>
   /// Counts the slots whose id_pet is nonzero. LoadPetsManager must run first, because reading
   /// id_pet on a null slot throws.
   /// </summary>
   public static int getNumberPets()
   {
      int i=0;
      for(int j=0; j<Pets.Length; j++)
      {
         if(Pets[j].id_pet != 0)
            i++;
      }

      return i;
   }

   public static void LoadPetsManager()
   {
      // Overwrites every slot with a new pet, which discards any earlier data.
      for(int i=0; i<Pets.Length; i++)
      {
         pet elpet = new pet();

         Pets[i] = elpet;
      }
   }

   /// <summary>
   /// Codes 1 to 6 map to short labels, so 3 gives "DF". Any other value gives "---".
   /// </summary>
   public static string What_Name(int WhatPet)
   {
      if(WhatPet==1)
         return "PS";
      if(WhatPet==2)
         return "AT";
      if(WhatPet==3)
         return "DF";
      if(WhatPet==4)
         return "VE";
      if(WhatPet==5)
         return "AT_ESP";
      if(WhatPet==6)
         return "DF_ESP";
      return "---";
   }
   
   /// <summary>
   /// Uses exact string matching, so "03" or " 3" falls through to "---".
   /// </summary>
   public static string What_Name_String(string WhatPet)
   {
      UnityEngine.Debug.Log("What: "+WhatPet);
      if(WhatPet=="1")
         return "PS";
      if(WhatPet=="2")
         return "AT";
      if(WhatPet=="3")
         return "DF";
      if(WhatPet=="4")
         return "VE";
      if(WhatPet=="5")
         return "AT_ESP";
      if(WhatPet=="6")
         return "DF_ESP";
      return "---";
   }
   
   /// <summary>
   /// 1 gives "USER" and 2 gives "ENEMY". Other values give "---".
   /// </summary>
   public static string Who_Name(int WhoPet)
   {
      if(WhoPet==1)
         return "USER";
      if(WhoPet==2)
         return "ENEMY";
      return "---";
   }

   public static void getPetsManager()
	{
		if(petsmanager==null)
		{
         ArrayPetsXml = LoadXml.LeerXML2("PetsPlistUnity");
			petsmanager = new PetsManager();
		}
	}

}
