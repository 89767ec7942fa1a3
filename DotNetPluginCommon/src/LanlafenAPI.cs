using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

namespace DotNetPluginCommon
{
    /// <summary>
    /// Static P/Invoke surface over LanlafenAPI.dll. Every import uses Cdecl, so the caller pops
    /// the arguments, and each native export must also be cdecl or the stack is left unbalanced
    /// after the call. No CharSet is set, so plain string and StringBuilder parameters marshal as
    /// ANSI, the same as those marked LPStr. A bool return or out bool is read as a 4-byte Win32
    /// BOOL, where any nonzero value means true.
    /// </summary>
    public class LanlafenAPI
    {
        /// <summary>
        /// Shared by every DllImport here. Windows locates the DLL by its normal search order on
        /// the first call to any import. A missing file surfaces as DllNotFoundException at that
        /// call, not when the class is loaded.
        /// </summary>
        public const string LanlafenAPIDll = "LanlafenAPI.dll";


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsLanlafenInLatinMode();

        /// <summary>
        /// LanlafenSubsystem marshals as its underlying int.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsSubsystemAvailable(LanlafenSubsystem Subsystem);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsCurrencyAvailable();

        /// <summary>
        /// Native check for a single right position within a subsystem and form. The private
        /// overload below turns one LanlafenRight value into several of these calls.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SEC_GetRight(Int32 nSys, Int32 nForm, Int32 nPos);
        #region Right Check support methods

        /// <summary>
        /// Checks a combined plugin right against the host one native position at a time. Each
        /// position from 0 through 24 whose mapped bit is set in nRight is sent to SEC_GetRight,
        /// and all of them must be granted. Example: nRight = 0x0006 has bits 0x2 and 0x4 set, so
        /// positions 2 and 3 are queried, and a denial at either one gives false. Enum arguments
        /// marshal as their underlying int, so the casts below pass the same numbers the public
        /// Int32 overload takes.
        /// </summary>
        private static bool SEC_GetRight(LanlafenSubsystem nSys, LanlafenForm nForm, LanlafenRight nRight)
        {
            Int32 Mask = (Int32)nRight;

            // From the LANLAFEN pov, the rights may be encoded differently from the plugin pov ...
            for (int nRightBit=0; nRightBit<25; nRightBit++)
            {
                // Positions whose bit is clear in nRight are never queried. Because the loop stops
                // before 25, only plugin bits 0x1 through 0x800000 (1 << 23) are examined. Higher
                // bits of nRight have no effect.
                if (!PluginRightContainsLanlafenRight(nRight, nRightBit))
                    continue;

                // The first denial ends the check, and later positions are not asked for.
                if (!SEC_GetRight((int)nSys, (int)nForm, nRightBit))
                    return false;
            }

            // Reached when every queried position was granted. It is also reached when nRight has
            // none of the examined bits set, for example 0, and then no native call is made at
            // all.
            return true;
        }

        /// <summary>
        /// Tells whether host right position nLanlafenRight maps to a bit that is set in
        /// nPluginRight. Position n (n &gt;= 1) maps to bit 1 &lt;&lt; (n - 1). Position 0 also
        /// maps to 0x1, because the shift loop does not run for 0 or 1.
        /// </summary>
        private static bool PluginRightContainsLanlafenRight(LanlafenRight nPluginRight, int nLanlafenRight)
        {
            int nLanlafenMask = 0x0001;
            // Shifts n - 1 times. Position 1 gives 0x1, position 2 gives 0x2 and position 5 gives
            // 0x10.
            for (int i=1 ; i<nLanlafenRight ; ++i)
                nLanlafenMask <<= 1;

            // ORing the mask in leaves the value unchanged only when that bit is already set. For
            // a one-bit mask this equals (value & mask) != 0.
            return ((int)nPluginRight | nLanlafenMask) == (int)nPluginRight;
        }

        #endregion


        
        /// <summary>
        /// bUserLevel marshals as a 4-byte BOOL. OptionName and OptionValue are converted to ANSI,
        /// so characters outside the code page do not survive.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool UpdateOptionValue([MarshalAs(UnmanagedType.LPStr)] string OptionName,      
                                                    [MarshalAs(UnmanagedType.LPStr)] string OptionValue,
                                                     bool bUserLevel);  

       
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool AppendOptionValue([MarshalAs(UnmanagedType.LPStr)] string OptionName,      
                                                    [MarshalAs(UnmanagedType.LPStr)] string OptionValue,
                                                     bool bUserLevel);

        
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DeleteOption([MarshalAs(UnmanagedType.LPStr)] string OptionName,  
                                               bool bUserLevel);

       
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DeleteOptionValue([MarshalAs(UnmanagedType.LPStr)] string OptionName,      
                                                    [MarshalAs(UnmanagedType.LPStr)] string OptionValue,
                                                     bool bUserLevel);

        
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DeleteOptionGroup([MarshalAs(UnmanagedType.LPStr)] string OptionNameStart,     
                                                     bool bUserLevel);

       
        /// <summary>
        /// OptionValue is written into a buffer sized from its Capacity. Size the builder before
        /// the call, because the length is not passed.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetOptionValue([MarshalAs(UnmanagedType.LPStr)] string OptionName,
                                                  bool bUserLevel,
                                                 [MarshalAs(UnmanagedType.LPStr)] StringBuilder OptionValue); 

       
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetOptionValueAt([MarshalAs(UnmanagedType.LPStr)] string OptionName,    
                                                   bool   bUserLevel,
                                                   int    nIndex,
                                                  [MarshalAs(UnmanagedType.LPStr)] StringBuilder OptionValue);     

        /// <summary>
        /// strUnicode crosses as UTF-16 (LPWStr), while sbRenvolio is a narrow LPStr buffer whose size
        /// comes only from its Capacity.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ConvertUnicode2Renvolio([MarshalAs(UnmanagedType.LPWStr)] string strUnicode,
                                                       [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbRenvolio);

        /*ERP 2011 Compatible*/
        // START Merchandise
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DoSelectMerchandise(StringBuilder sbName, StringBuilder sbCode,
                                                        bool bForceNormal, bool bGroupOnly);

        /// <summary>
        /// Output buffers work the same way throughout the class. The marshaler hands the native
        /// side a buffer sized from the StringBuilder's Capacity and copies the text back up to the
        /// first null. The capacity is never passed as an argument, so the caller must allocate
        /// room for the longest text the host can write.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetMerchandiseNameFromId(int nMerchId, StringBuilder sbName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetMerchandiseNameFromCode([MarshalAs(UnmanagedType.LPStr)] string MerchCode,
            StringBuilder sbName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetMerchandiseIdFromCode([MarshalAs(UnmanagedType.LPStr)] string MerchCode);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetMerchandiseCodeFromId(int nMerchId, StringBuilder sbCode);
        // END Merchandise

        // START Stock & Cabinet
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DoSelectStockRoom(StringBuilder sbStockName, out int CabinetId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DoSelectCabinet(int nStockRoomId, StringBuilder CabinetName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetStockRoomNameFromId(int nStockId, StringBuilder sbStockName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetStockRoomIdFromCode([MarshalAs(UnmanagedType.LPStr)] string StockCode);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetStockRoomCodeFromId(int nStockId, StringBuilder sbCode);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetStockRoomIdFromName([MarshalAs(UnmanagedType.LPStr)] string StockName);

        /// <summary>
        /// Cabinet lookups always take the stock room id alongside the cabinet id or code.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetCabinetNameFromId(int nStockId, int nCabinetId, StringBuilder sbCabinetName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetCabinetIdFromCode(int nStockId, [MarshalAs(UnmanagedType.LPStr)] string CabinetCode);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetCabinetIdFromName(int nStockId, [MarshalAs(UnmanagedType.LPStr)] string CabinetName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetCabinetCodeFromId(int nStockId, int nCabinetId, StringBuilder sbCabinetCode);
        // END Stock & Cabinet

        // START Currency
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetCurrencyId(int nIndex);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetCurrencyNameFromId(int nCurrencyId, StringBuilder sbCurrencyName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetCurrencyIdFromName([MarshalAs(UnmanagedType.LPStr)] string strCurrencyName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double GetCurrencyRate(int nCurrencyId);
        //END Currency

        // START Customer
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DoSelectCustomer(CustomerType ctType, bool bNot, StringBuilder sbCustomerName,
                                                    StringBuilder sbCustomerAcc);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetCustomerNameFromId(int nCustomerId, StringBuilder sbName);
        // END Customer


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DoSelectAccount(AccountType nType, bool bUsable, StringBuilder sbAccountName,
                                                    StringBuilder sbAccountCode);


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetAccountInfo(int nAccountId, StringBuilder sbAccountName, StringBuilder sbCode);


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetFAccountInfo(int nAccountId, StringBuilder sbName, StringBuilder sbCode);


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetCostCenterInfo(int nCCId, StringBuilder sbName, StringBuilder sbCode);


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetProjectInfo(int nProjectId, StringBuilder sbName, StringBuilder sbCode);


        // START Factor Management
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CreateFactor(FactorType FactorType, ref int nFactorNo, int nCustomerId);


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetFactorDate(int nFactorId, [MarshalAs(UnmanagedType.LPStr)] string strYYYY_MM_DD);


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetFactorCurrency(int nFactorId, int nCurrencyId, double CurrencyRate);


        /// <summary>
        /// ArticleDesc is converted with the system ANSI code page. Characters that code page
        /// cannot hold may arrive as best-fit substitutes or '?'. The byte[] overload below passes
        /// its bytes exactly as given.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool InsertFactorArticle(int nFactorId, int nMerchId, int nStockId, int nCabinetId,
                                                        double fAmount, double fUnitPrice,
                                                        [MarshalAs(UnmanagedType.LPStr)] string ArticleDesc);
        
        
        /// <summary>
        /// Byte overload of InsertFactorArticle. The array is pinned and passed as a pointer to its
        /// first byte without conversion, so the caller chooses the text encoding. The marshaler
        /// appends nothing, so any terminating zero the native side reads must already be in the
        /// array. C# picks this overload when ArticleDesc is a byte[] and the LPStr one when it is
        /// a string.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool InsertFactorArticle(int nFactorId, int nMerchId, int nStockId, int nCabinetId,
                                                        double fAmount, double fUnitPrice,
                                                        byte[] ArticleDesc);
        /*END ERP 2011 Compatible*/


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetFactorSPAccount(int nFactorId, int AccountId, int FAccountId, int CCId, int PrjId);


        /*ERP 2011 Compatible*/
        // START General Interface
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DoShowDialog(LanlafenDialog nDialogId, Int32 ParametersCount, string[] Parameters);

        /// <summary>
        /// This overload and the enum one further down bind to the same DoShowForm export. Enums
        /// marshal as their underlying int, so both push the same argument layout. Parameters goes
        /// across as an array of ANSI char pointers with no length attached, so nSizeParams must
        /// match the array length.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DoShowForm(Int32 nSys, Int32 nFormId, Int32 nSubFormId, Int32 nSizeParams, string[] Parameters);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetLoggedOnUserId();

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetLoggedOnUserName(StringBuilder sbUserName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsAdmin(Int32 nUserId);

        /// <summary>
        /// All 26 arguments are pushed by position, so one inserted, dropped or reordered parameter
        /// shifts every later one. Ids as well as codes and names come back as text, and every
        /// StringBuilder needs its own capacity. spCode, catType and grpId marshal as their
        /// underlying ints.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DoSelAccount(StringBuilder lpszAccId, StringBuilder lpszAccCode, StringBuilder lpszAccName,
            StringBuilder lpszCCId, StringBuilder lpszCCCode, StringBuilder lpszCCName,
            StringBuilder lpszFAccId, StringBuilder lpszFAccCode, StringBuilder lpszFAccName,
            StringBuilder lpszPrjId, StringBuilder lpszPrjCode, StringBuilder lpszPrjName, 
            bool bUsableAccs, bool bEnforceRelations,
            Int32 nW1, Int32 nW2, Int32 nSearchFromStart, bool bReadOnly, bool bSetTimer,
            SP_ACC_ID spCode, COST_ACC_TYPE catType, SP_GROUP_ID grpId,
            bool bNotifyAccChange, bool bDisableInitAccItems, StringBuilder sbCaption,
            Int32 nObject);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetMerchandiseIdFromName([MarshalAs(UnmanagedType.LPStr)] string MerchName);

        // END General Interface

        // START FOM Functions

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetInvoiceIdFromInvoiceNo([MarshalAs(UnmanagedType.LPStr)] string InvoiceNo);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetBLIdFromInvoiceId(Int32 InvoiceId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetContainerIdFromContainerNo([MarshalAs(UnmanagedType.LPStr)] string ContainerNo);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FOM_GetContainerNoFromContainerId(Int32 nContainerId, StringBuilder sbContainerNo);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_CreateContainer([MarshalAs(UnmanagedType.LPStr)] string ContainerNo, Int32 nContainerTypeId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FOM_IsContainerAssociated(Int32 ContainerId, Int32 BLId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FOM_AssociateContainer(Int32 ContainerId, Int32 BLId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetBLArticleIdFromMerchId(Int32 BLId, Int32 MerchId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetNthKitIdContainingMerchId( Int32 MerchId, Int32 n );

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetNthBoxId( Int32 ContainerId, Int32 n );

        /// <summary>
        /// Argument order here is container, box, BL, merchandise, kit.
        /// FOM_CNGetMaxAssignableAmount below takes kit and BL in swapped places. Every argument is
        /// an Int32, so a swapped argument compiles without any warning.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetCNArticleIdFromBLMerchKit(Int32 ContainerId, Int32 BoxId, Int32 BLId, Int32 MerchId, Int32 KitId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double FOM_GetBLArticleAmount(Int32 BLId, Int32 BLArticleId);

        /// <summary>
        /// The serialed amount comes back as an Int32, while FOM_GetCNArticleAmount below returns a
        /// double for the same article.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetSerialedAmountOfCNArticle(Int32 ContainerId, Int32 CNArticleId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double FOM_GetCNArticleAmount(Int32 ContainerId, Int32 CNArticleId);

        /// <summary>
        /// Order here is container, box, kit, merchandise, BL, which differs from the neighbouring
        /// CN-article calls.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double FOM_CNGetMaxAssignableAmount(Int32 ContainerId, Int32 BoxId, Int32 KitId, Int32 MerchId, Int32 BLId);

        /// <summary>
        /// Same container, box, BL, merchandise, kit order as FOM_GetCNArticleIdFromBLMerchKit.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_InsertCNArticle(Int32 ContainerId, Int32 BoxId, Int32 BLId, Int32 MerchId, Int32 KitId, double fAmount);

        /// <summary>
        /// Identifies the article by the same five ids in the same order as FOM_InsertCNArticle,
        /// not by a CN-article id.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FOM_SetCNArticleAmount(Int32 nContainerId, Int32 nBoxId, Int32 nBLId, Int32 nMerchId, Int32 nKitId, double fAmount);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FOM_IsSerialInUse([MarshalAs(UnmanagedType.LPStr)] string SerialNumber, Int32 nContainerId, Int32 nMerchId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_AppendSerialNo(Int32 nContainerId, Int32 nCNArticleId, [MarshalAs(UnmanagedType.LPStr)] string SerialNumber, [MarshalAs(UnmanagedType.LPStr)] string Description);

        /// <summary>
        /// Byte overload of FOM_AppendSerialNo. baDescription is passed as raw bytes in whatever
        /// encoding the caller chose. Nothing is appended, so any terminator must be inside the
        /// array.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_AppendSerialNo(Int32 nContainerId, Int32 nCNArticleId, [MarshalAs(UnmanagedType.LPStr)] string SerialNumber, byte[] baDescription);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetMerchandiseIdFromBarcode([MarshalAs(UnmanagedType.LPStr)] string Barcode);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FOM_GetBLNoFromBLId(Int32 nBLId, StringBuilder sbBLNo);

        
        /// <summary>
        /// BLNo has no MarshalAs attribute, but it is still sent as ANSI because the import uses
        /// the default CharSet.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetBLIdFromBLNo( string BLNo);
        

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetContainerTypesCount();

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetNthContainerTypeId(Int32 n);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FOM_GetContainerTypeName(Int32 nContainerTypeId, StringBuilder sbContainerTypeName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DoSelectProforma(StringBuilder sbPFNo);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DoSelectBillOfLading(StringBuilder sbBLNo);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DoSelectContainer(StringBuilder sbContainerNo);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetNthBLId(Int32 nProformaId, Int32 n);

        //END FOM Functions
        /*END ERP 2011 Compatible*/
        
        // START Dashboard Management Comments
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsDashboardSystemAvailable();

        /// <summary>
        /// Installs a new Plugin DLL given the DLL's file name. Passing a null FileName signals a 'Manage Library' dialog box.
        /// If the installation succeeds then nLibId is returned. If nLibId equals 0 then the manage library dialog box was
        /// canceled by the user or that there was a user cancel event. If nLibId equals -1 then an argument error
        /// has occurred. Other error codes are also not defined.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Dashboard_InstallLibary(string FileName);

        /// <summary>
        /// FileName is sent as ANSI, so a path with characters outside the code page reaches the
        /// native side altered.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_UnInstallLibary(string FileName);

        /// <summary>
        /// Installs a new Widget given prototypical widget information. If the installation succeeds then the Widget Id is
        /// returned. Returned id 0 implies user cancel (if any) or any unknown error. Returned -1 implies wrong parameter error.
        /// </summary>
        /// <param name="FileName"> The file name of the module. </param>
        /// <param name="ClassName"> The Widget class (source code) name. </param>
        /// <param name="WidgetName"> The user friendly name with which this widget will be known to user administrator. </param>
        /// <param name="strDefFullAccessRights"> The default full access right string (e.g.: 0xffffffff00055555). </param>
        /// <param name="bHasInAppendPosRight"> Set to true if the Widget implements an Append func. </param>
        /// <param name="strInAppendPosRightName"> The user friendly name of the Append right. </param>
        /// <param name="bHasInModifyPosRight"> Set to true if the Widget implements a Modify func. </param>
        /// <param name="strInModifyPosRightName"> The user friendly name of the Modify right. </param>
        /// <param name="bHasInDeletePosRight"> Set to true if the Widget implements a Delete func. </param>
        /// <param name="strInDeletePosRightName"> The user friendly name of the Delete right. </param>
        /// <param name="bHasInSearchPosRight"> Set to true if the Widget implements a Search func. </param>
        /// <param name="strInSearchPosRightName"> The user friendly name of the Search right. </param>
        /// <param name="bHasInFilterPosRight"> Set to true if the Widget implements a Filter func. </param>
        /// <param name="strInFilterPosRightName"> The user friendly name of the Filter right. </param>
        /// <param name="bHasInPrintPosRight"> Set to true if the Widget implements a Print func. </param>
        /// <param name="strInPrintPosRightName"> The user friendly name of the Print right. </param>
        /// <returns>nWidgetId if succeeds and 0 if fails. </returns>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Dashboard_InstallWidget(
            string FileName,
            string ClassName,
            string WidgetName,
            string strDefFullAccessRights,
            bool bHasInAppendPosRight,
            string strInAppendPosRightName,
            bool bHasInModifyPosRight,
            string strInModifyPosRightName,
            bool bHasInDeletePosRight,
            string strInDeletePosRightName,
            bool bHasInSearchPosRight,
            string strInSearchPosRightName,
            bool bHasInFilterPosRight,
            string strInFilterPosRightName,
            bool bHasInPrintPosRight,
            string strInPrintPosRightName
            );

        /// <summary>
        /// UnInstalls a widget given its Id. Passing 0 as nWidget Id signals a 'Manage Widget' dialog box.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_UnInstallWidget(int nWidgetId);

        /// <summary>
        /// Retrievs the number of pages for a user.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Dashboard_GetUserPageCount(int nUserId);

        /// <summary>
        /// Retrievs the pages for a user. Where nCoun specifies the count of page ids in IdArray.
        /// Users should preallocate an array with nCount and then call this function to retrieve 
        /// the page Ids. To get he right nCount call 'GetUserPageCount()'.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_GetUserPages(int nUserId, [MarshalAs(UnmanagedType.LPArray)]Int32[] IdArray);

        /// <summary>
        /// Retreives the page title given its Page Id.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_GetPageTitle(int nPageId, StringBuilder sbPageTitle);

        /// <summary>
        /// Sets the page title given its Page Id.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_SetPageTitle(int nPageId, string PageTitle);

        /// <summary>
        /// Retreives the total number of registered libraries.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Dashboard_GetRegisteredLibrariesCount();

        /// <summary>
        /// Retreives an array of registered library Ids. nCount should be acquired by calling 'Dashboard_GetRegisteredLibrariesCount()'.
        /// Users should preallocate an array with nCount and then call this function to retrieve 
        /// the Ids.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_GetRegisteredLibraries([MarshalAs(UnmanagedType.LPArray)]Int32[] IdArray);

        /// <summary>
        /// Retreives the library file name (dll path) given its Id.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_GetLibFileName(int nId, StringBuilder sbFileName);

        /// <summary>
        /// Retreives the number of registered Widgets.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Dashboard_GetRegisteredWidgetsCount();

        /// <summary>
        /// Retreives an array of registered library Ids. nCount should be acquired by calling 'Dashboard_GetRegisteredWidgetCount()'.
        /// Users should preallocate an array with nCount and then call this function to retrieve the Ids.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_GetRegisteredWidgets([MarshalAs(UnmanagedType.LPArray)]Int32[] IdArray);

        /// <summary>
        /// Retreives the Widget information (file name and class name) given its Widget Id.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_GetWidgetInfo(int nWidgetId, StringBuilder sbFileName, StringBuilder sbClassLibrary);

        /// <summary>
        /// Adds a new widget to the page.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Dashboard_AddWidget(int nPageId, string strWidgetClassName, int nXpos, int nYpos, int nWidth, int nHeight);

        /// <summary>
        /// Retrieves the specified page widget's bounding rectangle, its titlebar visibility state, and its docking location.
        /// It should be noted that at the time this function is called the client may or may not have the window.
        /// The routine may get rect from the window or may issue a database retrieval request. Return value
        /// shows success.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_GetPageWidgetRect(int nPageWidgetId, ref Rectangle rc, out bool bShowTitlebar, out int nDocking);

        /// <summary>
        /// Changes the specified page widget's size, position, titlebar state, and docking state.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_SetPageWidgetRect(int nPageWidgetId, int nXpos, int nYpos, int nWidth, int nHeight, bool bShowTitlebar, int nDocking);

        /// <summary>
        /// Removes the specified page widget.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_RemoveWidget(int nDWidgetId);

        /// <summary>
        /// Retrieves the number of page widgets for a page.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Dashboard_GetPageWidgetsCount(int nPageId);

        /// <summary>
        /// Retrieves the page widgets for a page.
        /// Users should preallocate an array with nCount and then call this function to retrieve the Ids.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_GetPageWidgets(int nPageId, [MarshalAs(UnmanagedType.LPArray)]Int32[] IdArray);

        /// <summary>
        /// Retrieves a page widget's widget id given the page widget id.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Dashboard_GetPageWidgetWidgetId(int nPageWidgetId);

        /// <summary>
        /// Adds a new page given user Id and the new page's title. Returns 0 if user cancels.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Dashboard_AddPage(int nUserId, string PageTitle);

        /// <summary>
        /// Removes a user page given its page id.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_RemovePage(int nPageId);


        // END Dashboard Management Comments
        

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetWorkspaceConnectionStr(StringBuilder sbConnectionStr);

        /// <summary>
        /// Returns no status, so the buffer is the only output. Its Capacity must fit the whole
        /// connection string, since the length is not passed.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetSysConnectionStr(StringBuilder sbConnectionStr);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double Tmp_GetNetProfit();


        /// <summary>
        /// Parses the specified tree level based on the given set of ancestors. If there are multiple levels, each call
        /// stack starts from level 0. Therefore, the total stack looks like the following:
        /// 
        ///                    Tmp_Parse_No_Ancestor()
        ///                               |
        ///                    Tmp_Parse(1, {Ids[0]})
        ///                               |
        ///       -------------------------------------------------
        ///                   |             |               |
        ///     Tmp_Parse( 2, {Ids[0], Child0_Id_of_Id 0}), ..., Tmp_Parse( 2, {Ids[0], Id_Childn_Id_of_Id 0})
        ///
        /// Return value of Tmp_Parse() shows number of children that has been retreived.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 MainMenu_Parse(Int32 nAncestorsCount, [MarshalAs(UnmanagedType.LPArray)]Int32[] AncestorsArray, [MarshalAs(UnmanagedType.LPArray)]Int32[] IdArray);

        /// <summary>
        /// Retrieves a child text and command Id and level given the specified parents Id and position.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 MainMenu_GetItemInfo
        (
            Int32 nAncestorsCount, [MarshalAs(UnmanagedType.LPArray)]Int32[] AncestorsArray, Int32 nPos,
            StringBuilder sbItemText
        );

        /// <summary>
        /// Retrieves the resource Id of the active main menu.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 MainMenu_GetActiveMenuResourceId();

        /// <summary>
        /// Retrieves the name of the active main menu.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MainMenu_GetActiveMenuName(StringBuilder sbMenuName);

        /// <summary>
        /// Sends forces the specified main menu item to do its job. When this function returns, the main menu is restored
        /// back to its parent. On the client side (Tmp_Xxx()) be careful with Data discovery modules.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool MainMenu_RunCommand(Int32 uId);

        // BEGIN FOM Geo functions

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FOM_GetPathMapInfo(Int32 nPathId, StringBuilder sbGeoPairSet);

        

        // END FOM Geo functions

        // START Analytics Diagram functions
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetCurrentFPId();

        /// <summary>
        /// Typed counterpart of the Int32 DoShowForm above, reaching the same entry point.
        /// ParametersCount must equal the length of Parameters, because the native side receives
        /// only a pointer to the array.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DoShowForm(LanlafenSubsystem nSys, LanlafenForm nFormId, Int32 nSubFormId, int ParametersCount, string[] Parameters);


        // END Analytics Diagram Functions


        // START Diagram Functions
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrepareAccDiagramData(Int32 nDiagramId, StringBuilder sbHeader,
            StringBuilder sbAccsCommaSeparated, [MarshalAs(UnmanagedType.LPArray)] double[] perMonthData);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DoSelectAccDiagram(StringBuilder sbDiagramName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetAccDiagramNameFromId(int nDiagramId, StringBuilder sbDiagramName);


        /// <summary>
        /// The four arrays are pinned and passed as bare pointers with no lengths. Each one must
        /// hold every per-month value the native side writes, and the four are filled independently
        /// of one another.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetMerchandiseSalesAndCostsPerMonth(
                Int32 nMerchId,
                [MarshalAs(UnmanagedType.LPArray)] double[] Sales,
                [MarshalAs(UnmanagedType.LPArray)] double[] Costs,
                [MarshalAs(UnmanagedType.LPArray)] double[] SalesRets,
                [MarshalAs(UnmanagedType.LPArray)] double[] Discounts);

        /// <summary>
        /// Sales is a bare pointer as well, so its length must cover everything written into it.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetMerchandiseVSalesAndCostsPerMonth(int nMerchId, [MarshalAs(UnmanagedType.LPArray)] double[] Sales);

        // END Diagram Function

        // BEGIN FOM Path function

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetBLPathId(Int32 nBLId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetBLCurrentPathStationOrder(Int32 nBLId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetCNPathId(Int32 nCNId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetCNCurrentPathStationOrder(Int32 nCNId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_PathStationOrderToMapStationOrder(Int32 nPathId, Int32 nStationOrder);

        /// <summary>
        /// No array length is passed, so the native side writes as many ids as it has into
        /// pBillOfLadingsIdSet. The array must already be at least that long before the call.
        /// Int32[] is blittable and is pinned during the call, so those writes land in the caller's
        /// array without [Out].
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetOnGoingBillOfLadings([MarshalAs(UnmanagedType.LPArray)] Int32[] pBillOfLadingsIdSet);

        /// <summary>
        /// Same contract as FOM_GetOnGoingBillOfLadings. pContainersIdSet must be pre-sized,
        /// because its length never reaches the native side.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 FOM_GetOnGoingContainers([MarshalAs(UnmanagedType.LPArray)] Int32[] pContainersIdSet);

        //END FOM

        #region User Defined Reports

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetCurrentWorksapceId();

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool CanAccessUserReport(Int32 nReportId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 DoSelectUserReport(StringBuilder sbUserReportName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetUserReportNameFromId(int nReportId, StringBuilder sbReportName);

        /// <summary>
        /// SelectedParamValues crosses as an array of ANSI char pointers, and the number of values
        /// is not passed with it.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Do_RunUserReport(Int32 nReportId, string[] SelectedParamValues,
                                    StringBuilder sbPostRunParamValuesCommaSeparated);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetUserReportProcName(Int32 nReportId, StringBuilder sbProcName);

        /// <summary>
        /// Names and default values come back as comma-separated text in two separate buffers. The
        /// caller splits them and pairs the entries by position.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetURParameterInfo(Int32 nReportId, StringBuilder sbParamNamesCommaSeparated, StringBuilder sbDefValuesCommaSeparated);

        /// <summary>
        /// Field names and types are also comma-separated lists matched by position.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetURFieldsInfo(Int32 nReportId, StringBuilder sbFieldNamesCommaSeparated, StringBuilder sbFieldTypesCommmaSeparated);

        #endregion // User Defined Reports


        #region Option Management
        /// <summary>
        /// Retreives a lanlafen option global value for a specific user. The implementation reads the value from the user's personal options
        /// and/or lanlafen's global options. It then concatenates the options.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetLanlafenUserOption(int nOptionId, int nUserId, StringBuilder sbValue);

        /// <summary>
        /// Retreives a lanlafen option default value for a specific user. The implementation reads the value from the user's personal options
        /// and/or lanlafen's global options. It then concatenates the options.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetLanlafenOptionDefaultValue(int nOptionId, StringBuilder sbValue);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetLanlafenOption(int nOptionId, [MarshalAs(UnmanagedType.LPStr)] string Value);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SaveLanlafenOptions();

        /// <summary>
        /// Dashboard variants of the option calls take an explicit nUserId. The calls at the top of
        /// the class only choose between user and global level with bUserLevel.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_UpdateOptionValue(
                [MarshalAs(UnmanagedType.LPStr)] string OptionName,
                [MarshalAs(UnmanagedType.LPStr)] string OptionValue,
                int nUserId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_AppendOptionValue(
                [MarshalAs(UnmanagedType.LPStr)] string OptionName,
                [MarshalAs(UnmanagedType.LPStr)] string OptionValue,
                int nUserId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_DeleteOption(
                [MarshalAs(UnmanagedType.LPStr)] string OptionName,
                int nUserId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_DeleteOptionValue(
                [MarshalAs(UnmanagedType.LPStr)] string OptionName,
                [MarshalAs(UnmanagedType.LPStr)] string OptionValue,
                int nUserId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_DeleteOptionGroup(
                [MarshalAs(UnmanagedType.LPStr)] string OptionNameStart,
                int nUserId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_GetOptionValue(
                [MarshalAs(UnmanagedType.LPStr)] string OptionName,
                int nUserId,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder OptionValue);

        /// <summary>
        /// Retreives an option's value given its index (from 0 to array count minus 1).
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Dashboard_GetOptionValueAt(
                [MarshalAs(UnmanagedType.LPStr)] string OptionName,
                int nUserId,
                int nIndex,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder OptionValue
            );

        #endregion // Option Management


        #region Financial Analytical Ratios

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetCanAccessFormulaValue(int nRatioId);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 DoSelectFinancialRatio(StringBuilder sbFRatioName);

        /// <summary>
        /// Both limits are out parameters, and the marshaler writes them back whatever the return
        /// value is.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetFinancialRatioLimites(int nRatioId, out double fMinValue, out double fMaxValue);

        /// <summary>
        /// nColorIndex receives the raw integer that was written. An enum can hold any int, so a
        /// value with no matching FRRangeColor member still arrives unchanged.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetFinancialRatioRangeInfo(int nRatioId, int nRangeOrder, out double fMinValue, out double fMaxValue, out FRRangeColor nColorIndex);


        /// <summary>
        /// Get ratio value at the current FP.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double GetFinancialRatioValue(int nRatioId, out bool bIsNullValue);

        /// <summary>
        /// The returned double is paired with bIsNull, so read the flag together with the value.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double GetFinancialRatioValueAtDate(int nRatioId, bool bDaily, double fDate, out bool bIsNull);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetFRatioNameFromId(int nFRatioId, StringBuilder sbFRatioName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetFPStartEnd(int nFPId, out double fStart, out double fEnd);

        #endregion


        #region DrillDown FRatios

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 DoSelectDrillDownMethod(int nRatioId, StringBuilder sbDrillDownName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetDrillDownMethodNameFromId(int nRatioId, int nDrillDownId, StringBuilder sbDrillDownName);


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool PrepareDrillDownMethodSProc(int nRatioId, Int32 nDrillDownId, StringBuilder sbSProcName);    // sbSProcName Must be (255)

        /// <summary>
        /// Takes the same ratio id and drill-down id pair that was given to
        /// PrepareDrillDownMethodSProc.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool UnPrepareDrillDownMethodSProc(int nRatioId, Int32 nDrillDownId);


        /// <summary>
        /// // strDrillDownItemId should not exceed 32 chars.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double GetDrillDownFRatioValue(int nRatioId, Int32 nDrillDownId, string strDrillDownItemId, out bool bIsNull);


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetDrillDownSProcUniqueColumnIndex(int nRatioId, int nDrillDownId);


        #endregion


        #region Multi DrillDown FRatios


        /// <summary>
        /// The ratio id comes back as text in sbRatioId and has to be parsed before it can be used
        /// as an int id.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetRatioIdNameFromDrillDownXml(string DrillDownXml, StringBuilder sbRatioId,
                                                                 StringBuilder sbRatioName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool PrepareMultiDrillDownMethodSProc(string DrillDownXml, StringBuilder sbSProcName); // sbSProcName Must be (255)

        /// <summary>
        /// The argument is an input string here, not a buffer, so a plain string is sent in ANSI.
        /// </summary>
        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool UnPrepareMultiDrillDownMethodSProc(string sbSProcName);


        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double GetMultiDrillDownFRatioValue(string DrillDownXml, string ItemId, out bool bIsNull);

        #endregion


        #region FOM Paths and StationsH

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 DoSelectFOMPath(StringBuilder sbPathName);

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FOM_GetPathNoFromPathId(int nPathId, StringBuilder lpszPathNo);

        #endregion

        [DllImport(LanlafenAPIDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double GetFinancialRatioValueAtDateFromDate(int nRatioId, double fnDate, double FStartDate, out bool bIsNull);
        
    }
}
