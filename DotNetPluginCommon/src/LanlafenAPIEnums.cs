namespace DotNetPluginCommon
{
    /// <summary>
    /// Describes the type of account in lanlafen
    /// </summary>
    public enum AccountType
    {
        /// <summary>
        /// Members take implicit values 0 to 3 in declaration order, so inserting or reordering
        /// them changes the numbers.
        /// </summary>
        SAF_ACC,
        SAF_FACC,
        SAF_CC,
        SAF_PRJ
    }

    /// <summary>
    /// Describes Lanlafen ActiveX action types
    /// </summary>
    public enum ActiveXActionType
    {
        /// <summary>
        /// None is -1 so it cannot collide with real actions, which start at 0.
        /// </summary>
        None = -1,
        OK = 0,        
        Cancel = 1,    
        Search = 2,    
        New = 3,       
        Delete = 4,    
        Tree = 5,      
        Print = 6,     
        Save = 7,      
        Open = 8,      
        Undo = 9,      
        Redo = 10,     
        SortA = 11,    
        SortD = 12,    
        Next = 13,     
        Prev = 14,     
        Last = 15,     
        First = 16,    
        Graph = 17,    
        Exit = 18,     
        Reg = 19,      
        Regf = 20,     
        Help = 21,
        Modify = 22,
        Cash = 23,
        Bargasht = 24,
        Odat = 25,
        Pardakht = 26,
        Daryaft = 27,
        Daryaft2 = 28,
        Daryaft3 = 29,
        Daryaft4 = 30,
        SabtGrooh = 31,
        BargashtGrooh = 32,
        Sanad = 33,
        Description = 34,
        Filter = 35,
        Daftar = 36,
        SubAccount = 37,
        PrintPreview = 38,
        PrinterSetup = 39,
        Pass = 40,    
        VosoolNashodeh = 41,
        Bargasht2 = 42,
        Vosoolshodeh = 43,
        VosoolJarayan = 44,
        VosoolJarayan2 = 45,
        Arz = 46,
        Design = 47,
        Group = 48,
        Styles = 49,
        Copy = 50
    }

    /// <summary>
    /// Describes Lanlafen ActiveX icon types
    /// </summary>
    public enum ActiveXIconType
    {
        /// <summary>
        /// Values match ActiveXActionType one for one, so a member added to either enum needs the
        /// same number in the other.
        /// </summary>
        None = -1,
        OK = 0,        
        Cancel = 1,    
        Search = 2,    
        New = 3,       
        Delete = 4,    
        Tree = 5,      
        Print = 6,     
        Save = 7,      
        Open = 8,      
        Undo = 9,      
        Redo = 10,     
        SortA = 11,    
        SortD = 12,    
        Next = 13,     
        Prev = 14,     
        Last = 15,     
        First = 16,    
        Graph = 17,    
        Exit = 18,     
        Reg = 19,      
        Regf = 20,     
        Help = 21,
        Modify = 22,
        Cash = 23,
        Bargasht = 24,
        Odat = 25,
        Pardakht = 26,
        Daryaft = 27,
        Daryaft2 = 28,
        Daryaft3 = 29,
        Daryaft4 = 30,
        SabtGrooh = 31,
        BargashtGrooh = 32,
        Sanad = 33,
        Description = 34,
        Filter = 35,
        Daftar = 36,
        SubAccount = 37,
        PrintPreview = 38,
        PrinterSetup = 39,
        Pass = 40,    
        VosoolNashodeh = 41,
        Bargasht2 = 42,
        Vosoolshodeh = 43,
        VosoolJarayan = 44,
        VosoolJarayan2 = 45,
        Arz = 46,
        Design = 47,
        Group = 48,
        Styles = 49,
        Copy = 50
    }

    /// <summary>
    /// Describes the type of cost accounts in lanlafen
    /// </summary>
    public enum COST_ACC_TYPE
    {
        /// <summary>
        /// Unknown account type
        /// </summary>
        CAT_NONE = -1,

        /// <summary>	سرفصل هاي پروژه</summary>
        CAT_PCOST = 0,

        /// <summary>	سرفصل هاي اضافي پروژه</summary>
        CAT_SEXTRA = 1,

        /// <summary>	سرفصل فروش</summary>
        CAT_SALES = 2,

        /// <summary>	سرفصل خرید</summary>
        CAT_PURCHASE = 3,

        /// <summary>	سرفصل برگشت از فروش</summary>
        CAT_SRET = 4,

        /// <summary>	سرفصل برگشت از خرید</summary>
        CAT_PRET = 5,

        /// <summary>	سرفصل اسناد دریافتنی</summary>
        CAT_ASNAD_DARYAFTANI = 6,

        /// <summary>	سرفصل اسناد پرداختنی</summary>
        CAT_ASNAD_PARDAKHTANI = 7,

        /// <summary>	سرفصل بانک</summary>
        CAT_BANK = 8,

        /// <summary>	سرفصل صندوق</summary>
        CAT_SANDOOGH = 9,

        /// <summary>	سرفصل اسناد در جریان وصول</summary>
        CAT_ASNAD_DARJARAYAN = 10,

        /// <summary>	سرفصل اسناد برگشتی</summary>
        CAT_ASNAD_BARGASHTI = 11,

        /// <summary>	سرفصل اسناد تضمینی دریافتنی</summary>
        CAT_ASNAD_DARYAFTANI_TAZMINI = 12,

        /// <summary>	سرفصل اسناد تضمینی پرداختنی</summary>
        CAT_ASNAD_PARDAKHTANI_TAZMINI = 13,

        /// <summary>	سرفصل دارایی جاری</summary>
        CAT_T_DARAII_JARI = 101,

        /// <summary>	سرفصل دارایی غیر جاری</summary>
        CAT_T_DARAII_NOTJARI = 102,

        /// <summary>	سرفصل بدهی جاری</summary>
        CAT_T_BEDEHI_JARI = 103,

        /// <summary>	سرفصل بدهی غیر جاری</summary>
        CAT_T_BEDEHI_NOTJARI = 104,

        /// <summary>	سرفصل سرمایه</summary>
        CAT_T_SARMAYE = 105,

        /// <summary>	سرفصل انتظامی</summary>
        CAT_T_ENTEZAMI = 106,

        /// <summary>	سرفصل طرف حساب انتظامی</summary>
        CAT_T_TARAFEENTEZAMI = 107,

        /// <summary>	سرفصل فروش صورت سود و زیان</summary>
        CAT_SZ_SALES = 201,

        /// <summary>	سرفصل برگشت از فروش صورت سود و زیان</summary>
        CAT_SZ_SRET = 202,

        /// <summary>	سرفصل خرید صورت سود و زیان</summary>
        CAT_SZ_PURCHASE = 203,

        /// <summary>	سرفصل برگشت از خرید صورت سود و زیان</summary>
        CAT_SZ_PRET = 204,

        /// <summary>	سرفصل بهای تمام شده صورت سود و زیان</summary>
        CAT_SZ_SALESCOST = 205,

        /// <summary>	سرفصل هزینه های عملیاتی صورت سود و زیان</summary>
        CAT_SZ_OPEXPENSE = 206,

        /// <summary>	سرفصل درآمد و هزینه های غیرعملیاتی صورت سود و زیان</summary>
        CAT_SZ_OTHERINCEXP = 207,

        /// <summary>	سرفصل بدهکاران هزاران ریالی تراز عملیاتی</summary>
        CAT_BEDEHKARAN = 301,

        /// <summary>	سرفصل بستانکاران هزاران ریالی تراز عملیاتی</summary>
        CAT_BESTANKARAN = 302,

        /// <summary>	سرفصل بدهکاران و بستانکاران هزاران ریالی تراز عملیاتی</summary>
        CAT_CUSTOMERBILL = 303,
    }

    /// <summary>
    /// Describes the type of customers in Lanlafen
    /// </summary>
    public enum CustomerType
    {
        /// <summary>
        /// -1 sits apart from the specific customer types numbered 0 to 3.
        /// </summary>
        CT_ALL = -1,         // مشتری های تجاری
        CT_SELLERBUYER = 0,  // خریدار و فروشنده
        CT_SELLER = 1,       // فروشنده
        CT_BUYER = 2,        // خریدار
        CT_BROKER = 3        // واسط
    }

    /// <summary>
    /// Host dialog id of DoShowDialog; passed as its int.
    /// </summary>
    public enum LanlafenDialog
    {
    }

    /// <summary>
    /// Factor type of CreateFactor; passed as its int.
    /// </summary>
    public enum FactorType
    {
    }

    /// <summary>
    /// Account code of DoSelAccount; passed as its int.
    /// </summary>
    public enum SP_ACC_ID
    {
    }

    /// <summary>
    /// Account group of DoSelAccount; passed as its int.
    /// </summary>
    public enum SP_GROUP_ID
    {
    }
}
