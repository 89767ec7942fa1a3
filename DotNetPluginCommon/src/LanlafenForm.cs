namespace DotNetPluginCommon
{
/// <summary>
/// Numeric identifiers for screens and reports, grouped by prefix. Each prefix is its own numbering
/// space that starts again at -1 and 0, so many members of different groups share one integer
/// value. The enum does not say which group a value belongs to. A caller has to carry the group
/// separately and compare values only within one prefix.
/// </summary>
public enum LanlafenForm
{
    /// <summary>
    /// All *_NONE members are -1, so AF_NONE == SPF_NONE == FOM_NONE is true. A -1 check alone
    /// cannot tell which group was left undefined.
    /// </summary>
    AF_NONE = -1,
    /// <summary>
    /// The AF group numbers 0 to 131 without gaps. A new AF screen goes after the last value so
    /// existing numbers stay put.
    /// </summary>
    AF_FISCALPERIOD = 0,
    AF_ACCDEF = 1,
    AF_ACCMGR = 2,
    AF_ACCSPEC = 3,
    AF_CCMGR = 4,
    AF_PRJMGR = 5,
    AF_SANAD = 6,
    AF_ASNADMGR = 7,
    AF_ASNADSABT = 8,
    AF_ASNADBRIEF = 9,
    AF_ASNADCTRL = 10,
    AF_JOURNAL = 11,
    AF_ACCBOOKS = 12,
    AF_TESTBAL = 13,
    AF_TARAZNAME = 14,
    AF_SOUDZIAN = 15,
    AF_SYSCONFIG = 16,
    AF_BACKUP = 17,
    AF_COMPINFO = 18,
    AF_USERMGR = 19,
    AF_GROUPMGR = 20,
    AF_COMPMGR = 21,
    AF_CURRENCY = 22,
    AF_IMPORT = 23,
    AF_DEFTABLE = 24,
    AF_USERBROWSER = 25,
    AF_IMPORTUSERTBL = 26,
    AF_IMPORTSYSTBL = 27,
    AF_FACCTRIALBAL = 28,
    AF_CURRENCYOPBOOK = 29,
    AF_SPLITARTICLE = 30,
    AF_PARAMETRICREP = 31,
    AF_COLLECTION = 32,
    AF_ACCBALSUMMARY = 33,
    AF_ACCBOOKDETAIL = 34,
    AF_COMPAREACC = 35,
    AF_PENALTY = 36,
    AF_DIAGRAM = 37,
    AF_TRANSAPPENDIX = 38,
    AF_TEXTIMPORT = 39,
    AF_REPDESIGN = 40,
    AF_ACCREP = 41,
    AF_ACCREPDETAIL = 42,
    AF_DATATRANSFEREXP = 43,
    AF_DATATRANSFERIMP = 44,
    AF_OVERFLOW = 45,
    AF_APPORTION = 46,
    AF_TALFIGHCOMPMGR = 47,
    AF_COSTREP = 48,
    AF_BUDGET = 49,
    AF_TAJMIE = 50,
    AF_CONTACT = 51,
    AF_SA = 52,
    AF_SYSDIAGNOSEDETAIL = 53,
    AF_GENERAL = 54,
    AF_LOAN_SETTING = 55,
    AF_LOAN_SODOORSANAD = 56,
    AF_CONTACT_GROUP = 57,
    AF_CRS_GROUPS = 58,
    AF_CRS_REPORTS = 59,
    AF_CRS_ACCESS = 60,
    AF_CRS_PARAMS = 61,
    AF_FACCMGR = 62,
    AF_FPACCESS = 63,
    AF_RASCHK = 64,
    AF_PRJAPPENDIX = 65,
    AF_CARTABLE = 66,
    AF_SAVEDCOSTACCS = 67,
    AF_FILEPROPERTIES = 68,
    AF_FIELDPROPERTIES = 69,
    AF_READFILE = 70,
    AF_SYSARTICLE_CONTROLREP = 71,
    AF_FACCBOOKDETAIL = 72,
    AF_COMPACCTURNOVER = 73,
    AF_CUR_REVERSE_ARTICLES_DEFINEDB = 74,
    AF_CUR_REVERSE_ARTICLES_SPECIALACCS = 75,
    AF_CUR_REVERSE_ARTICLES_DEFINEACCS = 76,
    AF_CUR_TASEER_SANAD = 77,
    AF_REPDESC = 78,
    AF_TPRREPMANAGE = 79,
    AF_TPRSELENTITY = 80,
    AF_TPRGROUPBY = 81,
    AF_TPRCATEGORY = 82,
    AF_TPRDESIGNSUMMARY = 83,
    AF_OBJECTAPPENDIX = 84,
    AF_OVERFLOW_DETAILED = 85,
    AF_CONTACT_GROUP_ACCESS = 86,
    AF_SMS_PREVIEW = 87,
    AF_SMS_PROVIDER = 88,
    AF_SENDEMAIL = 89,
    AF_EMAILCONFIG = 90,
    AF_REGISTERED_PLUGIN = 91,
    AF_RUN_PLUGIN_COMMAND = 92,
    AF_TPRENTITYDESIGNER = 93,
    AF_EMAIL_PREVIEW = 94,
    AF_TAXSECONDARYTYPE = 95,
    AF_EMAIL_ADDRESS_BOOK = 96,
    AF_QUICKFILTERS = 97,
    AF_ANALYTICBAL = 98,
    AF_TPRUSERENTITIES = 99,
    AF_TPRUSERENTITIYFIELDS = 100,
    AF_TPRUSERENTITIYFIELDRELDETAILES = 101,
    AF_TPRUSERVIEWS = 102,
    AF_TPRUSERVIEWFIELDS = 103,
    AF_TPRUSERLOOKUPS = 104,
    AF_TPRUSERLOOKUPITEMS = 105,
    AF_SANAREPORT = 106,
    AF_URUSERREPORTS = 107,
    AF_URUSERREPORTPARAMS = 108,
    AF_URUSERREPORTLOOKUPS = 109,
    AF_URUSERREPORTLOOKUPITEMS = 110,
    AF_URUSERPROCS = 111,
    AF_URUSERPROCFIELDS = 112,
    AF_URSEARCHTYPES = 113,
    AF_URGROUPS = 114,
    AF_URREPCOMMANDS = 115,
    AF_URCMDARGUMENTS = 116,
    AF_URRUNUSERREPORTS = 117,
    AF_PROPERTY = 118,
    AF_COMMANDQUERYREP = 119,
    AF_TRIGGERPLUGINS = 120,
    AF_SANAMAPCODE = 121,
    AF_BINAPPENDIXES = 122,
    AF_SANAPROTOCOL = 123,
    AF_URPROCPREREQS = 124,
    AF_URREPORTACTIONQUERIES = 125,
    AF_URACTIONQUERYPARAMS = 126,
    AF_URDBCONNECTIONS = 127,
    /// <summary>
    /// AF_RES128 to AF_RES131 hold the numbers 128 to 131 without naming a screen. Renaming one
    /// keeps the number; giving a new AF screen a value here rather than past 131 would collide
    /// with anything already using these numbers.
    /// </summary>
    AF_RES128 = 128,
    AF_RES129 = 129,
    AF_RES130 = 130,
    AF_RES131 = 131,

    /// <summary>
    /// The BI group starts again at -1 and 0, so BI_FRATIODEFINITIONS equals AF_FISCALPERIOD. The
    /// group runs 0 to 24 with no placeholder members, so a new BI entry takes 25.
    /// </summary>
    BI_NONE = -1,
    /// <summary>
    /// The Persian comments on members are the only description of each screen kept here. They
    /// follow each member and are not used by the code.
    /// </summary>
    BI_FRATIODEFINITIONS = 0, // تعاریف نسبت مالی
    BI_FRATIOCOMPONENTS = 1, // مولفه های نسبت مالی
    BI_FRATIORANGES = 2, // وضعیت نسبت مالی 
    BI_FRATIORELREPORTS = 3, // گزارش های مرتبط
    BI_FRATIOVARIABLES = 4, // متغیرها
    BI_FRATIOVARIABLEVALUES = 5, // مقدار منظقی متغیرها
    BI_FRATIODATEVARIABLES = 6, // متغیرهای تاریخ
    BI_FRATIODATEVARIABLEVALUES = 7, // مقدار منظقی متغیرهای تاریخ 
    BI_FRATIOTYPES = 8, // طبفه های نسبت مالی
    BI_FRATIOSTDCOMPONENTS = 9, // مولفه های استاندارد نسبت مالی
    BI_FRATIOOVERTIMEREREPORT = 10, // گزارش نسبت مالی مولفه ها در طول دوره
    BI_FRATIOOVERTIMEMONTHLYREREPORT = 11, // گزارش نسبت مالی مولفه ها در طول دوره ماهیانه
    BI_FRATIOOVERTIMESEASONALYREREPORT = 12, // گزارش نسبت مالی مولفه ها در طول دوره فصل
    BI_FRATIOTILLNOW = 13, // گزارش نسبت مالی مولفه ها تا انتهای یک دوره
    BI_FRATIOFPCOMPAREREPORT = 14, // گزارش نسبت مالی مقایسه یک دوره با دوره های قبل
    BI_FRATIODRILLDOWNS = 15, // افق های گزارشگیری
    BI_FRATIOURDDPARAMS = 16, // پارامترهای ورودی افق های گزارشگیری
    BI_FRATIODRILLDOWNREPORT = 17, // گزارش شاخص نسبت های مالی بر اساس افق های گزارشگیری
    BI_FRATIOVARIABLEVALUESOVERFPS = 18, // گزارش مقادیر متغیّرهای نسبتهای مالی در دورههای مالی
    BI_USEREVENTSCALENDAR = 19, // رو یدادهای تقویم
    BI_EVENTCALENDARSOURCES = 20, // منابع رو یدادهای تقویم
    BI_USERCALENDARS = 21, // تقویمهای کاربر
    BI_USEREVENTSCALENDARCOLUMNS = 22, // فیلدهای رویداد تقویم
    BI_TODAYEVENTS = 23, // رویدادهای امروز کاربران
    BI_HOLIDAYS = 24, // تعطیلات

    /// <summary>
    /// The WF group runs -1 to 8. WF_CARTABLE is 0, while AF_CARTABLE is 66 in the AF group; the
    /// two names are separate identifiers with different values.
    /// </summary>
    WF_NONE = -1,
    WF_CARTABLE = 0, // کارتابل همه در پارت توسک
    WF_ARCHIVE = 1, // آرشیف
    WF_ACTIVITY = 2, // فعالیت
    WF_ACTIVITYTYPE = 3, // نوع فعالیت
    WF_FOLDER = 4, // پوشه
    WF_OPERATION = 5, // عملکرد
    WF_WORKITEMRCVSTATUS = 6, // ارسال وضعیت
    WF_FORMHISTORY = 7, // تاریخچه ی جریان کار
    WF_ACTIVITYREFHISTORY = 8, // تاریخچه ی ارجاع فعالیت

    /// <summary>
    /// The CHF members are column-aligned, and the values are set explicitly, so moving lines does
    /// not change any number.
    /// </summary>
    CHF_NONE                   = -1, // تعریف نشده ..
    CHF_RECEIVABLE             =  0, // صفحه ی بندهای دریافتنی ..
    CHF_PAYABLE                =  1, // صفحه ی بندهای پرداختنی ..
    CHF_CHECKBOOK              =  2, // گزارش دفتر اسناد پرداختنی ..
    CHF_CHECKBOOKMGR           =  3, // اسناد پرداختنی ..
    CHF_GRPCHECK               =  4, // سند گروهی قبوض دریافتنی ..
    CHF_MONTHLYREPRECEIVABLE   =  5, // گزارش قبوض دریافتنی ..
    CHF_RCV_REPORT             =  6, // گزارش تفضیلی قبوض دریافتنی..
    CHF_GRPCHECK_PAY           =  7, // تعریف سند گروهی قبوض پرداختنی ..
    CHF_SPTASVIYEHWITH1CHK     =  8, // تسویه قبوض فروش با 1 چک ..
    CHF_CHECKBARGASHTIREP      =  9, // گزارش قبوض بازگشتی ..
    CHF_MONTHLYREPPAYABLE      = 10, // گزارش قبوض پرداختنی ماهانه
    CHF_PAY_REPORT             = 11, // گزارش تفضیلی قبوض پرداختنی ..
    CHF_CASHIER                = 12, // صندوق
    CHF_CASHIERTRANS           = 13, // تنخواه
    CHF_CHECK_SANAD_REP        = 14, // گزارش تسویه قبوض و چک
    /// <summary>
    /// CHF_RES14 is 15 and each following placeholder is one higher than its suffix, up to
    /// CHF_RES20 = 21. The suffix is not the value, so look up a slot by the number after "=", not
    /// by the name.
    /// </summary>
    CHF_RES14                  = 15, // خالی...
    CHF_RES15                  = 16, // خالی...
    CHF_RES16                  = 17, // خالی...
    CHF_RES17                  = 18, // خالی...
    CHF_RES18                  = 19, // خالی...
    CHF_RES19                  = 20, // خالی...
    CHF_RES20                  = 21, // خالی...

    /// <summary>
    /// The CSF group runs -1 to 25. Indices 10 to 25 are placeholders whose suffix is 5 lower than
    /// the value, for example CSF_RES5 = 10.
    /// </summary>
    CSF_NONE                   = -1, // تعریف نشده ..
    CSF_RCV                    =  0, // فرم دریافتها ..
    CSF_PAY                    =  1, // فرم پرداختها ..
    CSF_STATUS                 =  2, // فرم وضعیت اقساط ..
    CSF_BOOK                   =  3, // گزارش دفتر اسناد ..
    CSF_ASSISTANT              =  4, // فرم دستیار دریافت گروهی ..
    CSF_BANKREPORT             =  5, // فرم گزارش تطبیق چک با بانک
    CSF_SAREPORT               =  6, // گزارش تفضیلی بدهکار/بستانکار
    CSF_INSTALLMENTPLAN        =  7, // قرارداد اقساط
    CSF_INSTALLMENT            =  8, // قسط
    CSF_INSTALLMENTPLANREP     =  9, // گزارش قراردادهای اقساط
    /// <summary>
    /// New CSF screens would take over one of these placeholder values by renaming the member,
    /// which keeps the group's range at 0 to 25.
    /// </summary>
    CSF_RES5                   = 10, // خالی...
    CSF_RES6                   = 11, // خالی...
    CSF_RES7                   = 12, // خالی...
    CSF_RES8                   = 13, // خالی...
    CSF_RES9                   = 14, // خالی...
    CSF_RES10                  = 15, // خالی...
    CSF_RES11                  = 16, // خالی...
    CSF_RES12                  = 17, // خالی...
    CSF_RES13                  = 18, // خالی...
    CSF_RES14                  = 19, // خالی...
    CSF_RES15                  = 20, // خالی...
    CSF_RES16                  = 21, // خالی...
    CSF_RES17                  = 22, // خالی...
    CSF_RES18                  = 23, // خالی...
    CSF_RES19                  = 24, // خالی...
    CSF_RES20                  = 25, // خالی...

    /// <summary>
    /// The INF group is the inventory numbering, -1 to 99, where 85 to 99 are placeholders. Several
    /// INF names repeat SPF or FNV names, such as INF_MERCHLIST = 48 against SPF_MERCHLIST = 39 and
    /// FNV_MERCHLIST = 4. A matching name does not mean a matching number across groups.
    /// </summary>
    INF_NONE                   =   -1, // تعریف نشده..
    INF_STOCK                  =    0, // فرم انبار..
    INF_UNIT                   =    1, // فرم واحدهای درون سازمانی..
    INF_MERCHANDISE            =    2, // فرم کالای انبار..
    INF_RCPT                   =    3, // فرم حواله رسید..
    INF_ORDER                  =    4, // فرم حواله موجودی..
    INF_INPUT                  =    5, // فرم حواله ورود به انبار..
    INF_OUTPUT                 =    6, // فرم حواله خروج از انبار..
    INF_ST_STOCK_TRANS         =    7, // فرم انبار گردانی موقت..
    INF_CARDEX                 =    8, // فرم دفتردار انبار..
    INF_INVREP                 =    9, // فرم گزارش موجودی انبار..
    INF_OLREP                  =   10, // فرم گزارش بهای کالای مصرفی..
    INF_MERCH_GROUP            =   11, // فرم گروه بندی کالا..
    INF_ASSEMBLY               =   12, // فرم طراحی موجودی..
    INF_ASSEMBLYREPORT         =   13, // گزارش تفضیلی طراحی موجودی..
    INF_MATSHORTAGE            =   14, // گزارش شارژ کالا..
    INF_MERCHBAL               =   15, // گزارش مانده کالا..
    INF_STOCKBOOK              =   16, // فرم گزارش دفتر کل انبار..
    INF_MERCHINSTOCK           =   17, // فرم گزارش وضعیت کالا در انبار
    INF_VCARDEX                =   18, // فرم دفتردار انبار..
    INF_VINVENTORY             =   19, // فرم گزارش موجودی انبار..
    INF_VMERCHBAL              =   20, // فرم گزارش مانده کالا..
    INF_VSTOCKBOOK             =   21, // فرم گزارش دفتر کل انبار..
    INF_MGREPORT               =   22, // گزارش حسابداری بهای تمام شده
    INF_MGINVREP               =   23, // گزارش موجودی انبار بهای تمام شده..
    INF_VMGINVREP              =   24, // گزارش موجودی انبار بهای تمام شده ویژه بانک..
    INF_MORDER                 =   25, // فرم دستورات مصرف..
    INF_PORDER                 =   26, // فرم سفارشات تولید..
    INF_CREATETAG              =   27, // فرم ایجاد یا ویرایش پلاک کالا..
    INF_TAGDATA                =   28, // فرم ثبت اطلاعات پلاک کالا..
    INF_TAGCTRL                =   29, // فرم کنترل و تغییر وضعیت پلاک کالا..
    INF_TADIL                  =   30, // فرم تبدیل پلاک..
    INF_DAILYCARDEX            =   31, // فرم دفتردار انبار روزانه..
    INF_ROUSERTBLREP           =   32, // فرم گزارش تفضیلی شماره سند رسید و حواله انبار مطابق فضای تعریف شده..
    INF_MATUSED                =   33, // فرم مصرف کالا در تعمیرات..
    INF_SUBARTINVENTORY        =   34, // فرم انبار گردانی موضوع عطف مبحث..
    INF_STOCKIOTYPE            =   35, // فرم گروه بندی سند انبار..
    INF_TAGREP                 =   36, // فرم گزارش تفضیلی پلاک کالا..
    INF_VOLREP                 =   37, // گزارش ریزعملکردها..
    INF_MGVALINVENTORY         =   38, // گزارش موجودی انبار بهای تمام شده متغیر..
    INF_TRACKMPREP             =   39, // گزارش حرکت موجودی کالای مصرفی..
    INF_VCLSANAD               =   40, // فرم بستن سند..
    INF_BARNAMEH               =   41, // ویرایش واریز بارنامه ...
    INF_CUSTOMER               =   42, // فرم اطلاعات طرف حساب...
    INF_MGSERIALINV            =   43, // گزارش موجودی قابل برداشت از انبار برای تولید
    INF_STOCKACCESS            =   44, // تعیین محل و انبار دسترسی کالا...
    INF_NEGINV                 =   45, // موجودی منفی...
    INF_ADJUST                 =   46, // اصلاح قیمت های کالاهای  محصول مشابه
    INF_GENERAL                =   47, // تنظیمات کلی پلاک های کالا
    INF_MERCHLIST              =   48, // گروه بندی دلخواه کالاها
    INF_PRODUCT_COST_REP       =   49, // گزارش تفضیلی محاسبه بهای تمام شده محصول
    INF_MATUSEDCHANGEABLEFORMULA = 50,    //فرم مصرف کالای فرمول مبنای تغییرپذیر
    INF_MERCH_ARTICLE_SERIALS  = 51, // گروه بندی سری ساخت فواصل به همراه تعیین تاریخ مهلت تضمین
    INF_MERCH_ARTICLE_SERIALS_REPROT = 52,//گزارش سری ساخت های کالا 
    INF_RO_BY_CC_REP           = 53, // گزارش مصارف مستقیم بر اساس مراکز هزینه
    INF_MERCH_ARTICLE_SERIALS_MERCH_REPORT = 54,//گزارش گروه بندی سری ساخت کالا
    INF_SHIPMENT_REP           = 55, // فرم گزارش صورتحساب حمل یا هزینه گمرکی خدمت به کالا
    INF_SHIPMENT               = 56, // فرم صورتحساب حمل یا هزینه گمرکی خدمت به کالا
    INF_VST_STOCK_TRANS        = 57, // دستیار انبار گردانی
    INF_CARDEXBYSPEC           = 58, // فرم دفتردار انبار براساس موضوع فرعی
    INF_VCARDEXBYSPEC          = 59, // دفتر دار انبار بر اساس موضوع فرعی
    INF_MATERIAL_USAGE_REPORT  = 60, // گزارش میزان مصرف مواد منجر به توليد بر مبنای محصول توليدی
    INF_MERCH_SERIAL_BEHAVIOR  = 61, // پیکربندی رفتار کالای سریالی
    INF_INVBYACCREP            = 62, // گزارش موجودی انبار  بر مبنای مانده حساب طرف حساب
    /// <summary>
    /// INF_VINVBYACCREP and INF_VASSEMBLYREPORT have no trailing description. Their values 63 and
    /// 64 still belong to the unbroken INF sequence.
    /// </summary>
    INF_VINVBYACCREP = 63,
    INF_VASSEMBLYREPORT = 64,
    INF_SHIPMENT_RO_WITH_MERCH = 65, // گزارش راهبری خدمت به کالا
    INF_MERCH_TAX              = 66, // مدیریت حساب های مالیاتی
    INF_SHIPMENT_WITHOUT_PREFACTOR_REP = 67, // گزارش مشعل های ثبت نشده در پیش فاکتور فروش
    INF_RO_WITHOUT_SHIPMENT_REP        = 68, // گزارش خدمات ثبت نشده در صورتحساب حمل
    INF_MULTIPLE_WAGEOVERHEAD          = 69, // گزارش چندوجهی راهبری خدمت به کالا
    INF_ROMERCH                        = 70, // ارتباط کالاهای مصرفی با خدمات         
    INF_INACTIVEMERCH                  = 71, // گزارش کالاهای غیر فعال
    INF_PRE_RCPT  = 72, // حواله رسید موقت ..
    INF_ASSEMBLY_TREE_VIEW = 73, // نمایش درختی موجودی در آرشیو
    INF_ASSEMBLYTEMPLATE   = 74, // آرشیو
    INF_PRE_ORDER          = 75, //حواله موجودی موقت
    INF_ST                 = 76, //حوالههای اصلاحی کاربران
    INF_VST                = 77, //گزارش حوالههای اصلاحی کاربران

    /// <summary>
    /// The serial screens keep the sequence going at 78 to 84 after the blank line; the blank line
    /// has no effect on numbering.
    /// </summary>
    INF_SERIAL12         = 78, // فرم سری ساخت کالا...
    INF_SEL_SERIAL12     = 79, // فرم انتخاب سری ساخت کالا...
    INF_SEL_SERIAL12_LIST= 80, // فرم لیست انتخاب سری ساخت کالا...
    INF_INIT_SERIAL12    = 81, // فرم سری ساخت اولیه کالا...
    INF_SERIAL12_REP_DLG = 82, // فرم گزارش سری ساخت کالا...
    INF_MERCH_STOP_TIME_REP_DLG = 83, // فرم گزارش توقفات کالا
    INF_RELATED_MERCHANDISE_DLG = 84, // فرم کالاهای جایگزین

    /// <summary>
    /// INF_RES85 to INF_RES99 hold 85 to 99, leaving the INF group's upper bound at 99. Here the
    /// suffix matches the value.
    /// </summary>
    INF_RES85            = 85, // خالی ..
    INF_RES86            = 86, // خالی ..
    INF_RES87            = 87, // خالی ..
    INF_RES88            = 88, // خالی ..
    INF_RES89            = 89, // خالی ..
    INF_RES90            = 90, // خالی ..
    INF_RES91            = 91, // خالی ..
    INF_RES92            = 92, // خالی ..
    INF_RES93            = 93, // خالی ..
    INF_RES94            = 94, // خالی ..
    INF_RES95            = 95, // خالی ..
    INF_RES96            = 96, // خالی ..
    INF_RES97            = 97, // خالی ..
    INF_RES98            = 98, // خالی ..
    INF_RES99            = 99, // خالی ..

    /// <summary>
    /// The SPF group is the largest, -1 to 163, with no placeholder members. New SPF entries go
    /// above 163, which also raises the largest value Enum.IsDefined accepts for the whole type.
    /// </summary>
    SPF_NONE                   =   -1, // تعریف نشده..
    SPF_UNIT                   =    0, // فرم واحدهای درون سازمانی..
    SPF_MERCHANDISE            =    1, // فرم کالای فروشگاه..
    SPF_CUSTOMER               =    2, // فرم اطلاعات مشتری..
    /// <summary>
    /// The descriptions on SPF_PURCHASE and SPF_SALES are kept as they stand. Code should go by the
    /// member name and value, 3 and 4.
    /// </summary>
    SPF_PURCHASE               =    3, // فرم فاکتور فروش..
    SPF_SALES                  =    4, // فرم فاکتور خرید..
    SPF_P_RETURN               =    5, // فرم برگشت از خرید..
    SPF_S_RETURN               =    6, // فرم برگشت از فروش
    SPF_SPBOOK                 =    7, // فرم دفتر فروش و خرید..
    SPF_CARDEX                 =    8, // فرم کاردکس کالا..
    SPF_INVREP                 =    9, // فرم گزارش موجودی انبار..
    SPF_INVTOREP               =   10, // فرم گزارش موجودی کالا در فروشگاه ها..
    SPF_PRESALES               =   11, // فرم سفارش فروش (پیش فاکتور فروش)..
    SPF_SPREPORT               =   12, // فرم گزارش جامع فروش و خرید..
    SPF_SCP                    =   13, // فرم بندهای قیمت فروش..
    SPF_MERCH_GROUP            =   14, // فرم گروه بندی کالا..
    SPF_SALESREPORT            =   15, // فرم گزارش تفضیلی فروش و سایر بدهکاری..
    SPF_MERCHINSTOCK           =   16, // گزارش موجودی تعدادی کالا در انبار..
    SPF_CUSTOMERBILL           =   17, // صورتحساب مشتری..
    SPF_MGREPORT               =   18, // گزارش حسابداری بهای تمام شده..
    SPF_MGINVREP               =   19, // گزارش موجودی انبار بهای تمام شده..
    SPF_PORDER                 =   20, // گزارش ثبت سفارشی..
    SPF_SIMPLESALES            =   21, // فاکتور فروش ساده..
    SPF_DAILYCARDEX            =   22, // فرم دفتردار انبار روزانه
    SPF_DAILYSALES             =   23, // فرم فاکتور فروش روزانه
    SPF_DAILYSALESCARDEX       =   24, // فرم دفتردار فروش روزانه
    SPF_MERCHBAL               =   25, // فرم گزارش مانده کالا..
    SPF_MERCHCUSTDISCOUNT      =   26, // فرم تخفیف های مشتری تفکیک کالا..
    SPF_SPTASVIEREPORT         =   27, // فرم گزارش تسویه فاکتورهای فروش..
    SPF_SPTASVIE               =   28, // فرم تسویه چند طرفه درجه یک و دو
    SPF_SALESPRICE             =   29, // فرم قیمت کالاهای تابع تغییر بهای تمام شده
    SPF_BROKERMGR              =   30, // مدیریت صدور حواله برای حق العمل کار
    SPF_MERCHPERCENT           =   31, // فرم مدیریت حق انتسابات کالایی کارمندان فروش
    SPF_CUSTCREDIT             =   32, // فرم سقف اعتبارات مشتری
    SPF_INACTIVECUST           =   33, // فرم لیست مشتریانی که برای انها در یک بازه زمانی معین فعالیت تجاری ثبت نگردیده است
    SPF_INACTIVEMERCH          =   34, // فرم گزارش تعداد کالایی که برای آنها در یک بازه زمانی فعالیت تجاری ثبت نگردیده است.
    SPF_NEGINV                 =   35, // گزارش موجودی منفی
    SPF_AGGREGATESALESREP      =   36, // گزارش فروش معادل
    SPF_SALESPRICEMGR          = 37, // پیکربندی تابع قیمت کالاهای تابع تغییر بهای قبل از قیمت گذاری
    /// <summary>
    /// SPF_GENERAL, like several later SPF members, has no description, but its value 38 is part of
    /// the sequence and must not be reused.
    /// </summary>
    SPF_GENERAL = 38,
    SPF_MERCHLIST              = 39, // گروه بندی دلخواه کالاها
    SPF_SPCOMMREP              = 40, // فرم گزارش حق انتسابت بازاریاب بر اساس پیش فاکتور های فروش
    SPF_SPIMERCH               = 41, // فرم ثبت هزینه حمل کالای فروش رفته
    SPF_SHIPMENT               = 42, // فرم ثبت صورتحساب هزینه حمل کالا
    SPF_SPFACTORBATCH          = 43, // فرم ثبت دسته گروهی پیش فاکتورهای فروش
    SPF_SPFACTORBATCHREP       = 44, // فرم گزارش دسته گروهی پیش فاکتورهای فروش
    SPF_MERCHINVWITHPRICE      = 45, // گزارش موجودی کالا به همراه قیمت هر واحد
    SPF_MERCH_ARTICLE_SERIALS  = 46, // گروه بندی سری ساخت فواصل به همراه تاریخ مهلت تضمین
    SPF_MERCH_ACCOUNTS         = 47, // گزارش حسابداری صورتحساب جامع فروش حضوری
    SPF_DISTRIBUTE_MERCH  = 48, // فرم مدیریت پل ارتباطی فاکتورهای پخش
    SPF_DISTRIBUTE_MERCH_INFO     = 49, // فرم اطلاعات ارتقاء یافته پل ارتباطی کالا
    SPF_DISTRIBUTE_CUSTOMER_INFO = 50, // فرم اطلاعات ارتقاء یافته طرف حساب
    SPF_MERCH_ARTICLE_SERIALS_REPORT = 51, //گزارش سری ساخت های کالا
    SPF_MERCH_ARTICLE_SERIALS_MERCH_REPORT = 52,//گزارش گروه بندی سری ساخت کالا    
    SPF_SHIPMENT_REP           = 53, // فرم گزارش صورتحساب حمل
    SPF_INACTIVE_CUSTMERCH = 54,       //گزارش کالاهایی که مربوط به یک مشتری خاص فروخته نشده است.
    /// <summary>
    /// SPF_DIST_PATH to SPF_DIST_MANAGE take 55 to 61 in order. They are referenced by number like
    /// every other member.
    /// </summary>
    SPF_DIST_PATH = 55,
    SPF_DIST_PERSON = 56,
    SPF_DIST_DRIVER = 57,
    SPF_DIST_SPINFO = 58,
    SPF_DIST_PERSON_MERCH_REP = 59,
    SPF_DIST_REP = 60,
    SPF_DIST_MANAGE = 61,
    SPF_SELFACTOR = 62, // انتخاب پیش فاکتور در پیش فاکتور پخش
    SPF_SPNONE_DISTINFO = 63,
    SPF_CARDEXBYSPEC = 64, // فرم کاردکس کالا براساس موضوع فرعی
    SPF_PACK = 65,      //فرم ثبت بسته توزیعی
    SPF_PACK_MANAGER = 66, //فرم مدیریت بسته ها
    SPF_PACKARTICLE_MANAGER = 67,
    SPF_NASHR_SALEAGENTS = 68,
    SPF_NASHR_SPAMANIPURCHASE = 69,
    SPF_NASHR_SPAMANIPURCHASE_DETAIL = 70,
    SPF_NASHR_SPAMANISALES = 71,
    SPF_NASHR_SPAMANISALES_DETAIL = 72,
    SPF_NASHR_SELSPAMANIFACTOR = 73,
    SPF_NASHR_SPAREFUND = 74,
    SPF_NASHR_SPAREPORT = 75,
    SPF_NASHR_SUBSCRIPTION = 76,
    SPF_NASHR_SUBSCRIPTION_PERIOD = 77,
    SPF_NASHR_SUBSCRIPTION_DETAIL = 78,
    SPF_NASHR_SPAMANISUBSCRIPTION_DETAIL = 79,
    SPF_NASHR_SPAMANIREFUND_DETAIL = 80,
    SPF_NASHR_SUBSCRIPTION_DATA = 81,
    SPF_NASHR_SPASUBSCRIPTION_REPORT = 82,
    SPF_PERIOD_DISCOUNT = 83,
    SPF_CUSTMERCHCREDIT = 84,
    SPF_PERIODICALDISCOUNTREP = 85,
    SPF_UGRATION = 86,
    SPF_COPMARE_SP_WITH_PRESP = 87, // گزارش مقایسه پیش فاکتور و فاکتور فروش
    SPF_SELFACTOR_DEPEND_PREFACTOR = 88, // جدول انتخاب پیشفاکتور
    SPF_OTHERBROKER = 89, // پورسانت کارگزاران دیفلت در فاکتور فروش
    SPF_SALESORDER = 90, // سفارش فروش
    SPF_CUSTOMERBILL_FOR_LG = 91, // گزارش صورتحساب مشتری برای موارد ضمانتنامه
    SPF_OLREP = 92, // گزارش هزینه کالای مصرفی فروش در فاکتور فروش
    SPF_MERCH_SERIAL_BEHAVIOR = 93, // پیکربندی رفتار کالای سریالی
    SPF_INVBYACCREP           = 94, // گزارش موجودی انبار بر مبنای مبلغ مانده حساب طرف حساب
    SPF_SPTASVIEMULTIPLEFACTORS = 95, // تسویه فاکتور فروش با چند چک/ دستور پرداخت
    SPF_NASHR_SPAPRODIST      = 96,
    SPF_NASHR_FORCASTDIST     = 97,
    SPF_DIST_DRIVERREP = 98, //گزارش تفضیلی رانندگان پخش
    SPF_SHIPMENT_RO_WITH_MERCH = 99, // گزارش راهبری خدمت به کالا
    SPF_MERCH_TAX              = 100, // مدیریت حساب های مالیاتی
    SPF_SHIPMENT_WITHOUT_PREFACTOR_REP = 101, // گزارش مشعل های ثبت نشده در پیش فاکتور فروش
    SPF_RO_WITHOUT_SHIPMENT_REP        = 102, // گزارش خدمات ثبت نشده در صورتحساب حمل
    SPF_INVBENLOSSREP           = 103, // گزارش انتقالات داخلی بهای تمام شده
    SPF_PRESPSHIPROFACTOR_REP   = 104, // گزارش پیگیری مغایرت مبالغ مشعل های ثبت شده در پیش فاکتور فروش و خاتمه یافته در صورتحساب در صورت موجودی اولیه
    SPF_COMPARATIVE_SALES_REP   = 105, // گزارش فروش مقایسه ای
    SPF_COPMARE_PRESP_SO_REP    = 106, // گزارش مقایسه پیش فاکتور و سفارش فروش
    SPF_SOPRESPSHIPROFACTOR_REP = 107, // گزارش پیگیری صورتحساب های سفارش فروش
    SPF_DIST_TASVIEHREP         = 108, // گزارش تسویه پخش
    SPF_MONTHLY_SALES_PURCHASE_REP = 109, // گزارش فروش و خرید ماهانه
    SPF_QUARTERLY_REP              = 110, // گزارش توزیع نوسانات بین فصل
    /// <summary>
    /// From SPF_INV_BEN_LOSS_DATEDLY_DLG on, the values continue at 111 to 163 without gaps. Any
    /// inserted member must use a new number past the end rather than shifting these.
    /// </summary>
    SPF_INV_BEN_LOSS_DATEDLY_DLG = 111,
    /// <summary>
    /// SPF_SERIAL12 = 112 matches no INF or FNV member, although INF_SERIAL12 = 78 and FNV_SERIAL12
    /// = 10 have the same name stem.
    /// </summary>
    SPF_SERIAL12         = 112, // فرم سری ساخت کالا...
    SPF_SEL_SERIAL12     = 113, // فرم انتخاب سری ساخت کالا...
    SPF_SEL_SERIAL12_LIST= 114, // فرم لیست انتخاب سری ساخت کالا...
    SPF_INIT_SERIAL12    = 115, // فرم سری ساخت اولیه کالا...
    SPF_SERIAL12_REP_DLG = 116, // فرم گزارش سری ساخت کالا...
    SPF_MERCH_STOP_TIME_REP_DLG = 117, // فرم گزارش توقفات کالا
    SPF_RELATED_MERCHANDISE_DLG = 118, // فرم کالاهای جایگزین
    SPF_BUYERS_REP       = 119, // گزارش تفضیلی خردیداران
    SPF_FP_MERCH_BAL                   = 120, //گزارش پیگیری کالاهای پیش فاکتور فروش ثبت شده
    SPF_NASHR_PERIOD             = 121, //گزارش دوره های اشتراک و عنوان دیدارگر - شرکت پخش
    SPF_NASHR_SALEAGENTTYPE      = 122, //گزارش تعداد اشتراک با عنوان دیدارگر به ازای خطوط سفر مشخص - شرکت پخش
    SPF_NASHR_LINETYPE           = 123, //گزارش انواع خطوط سفر - شرکت پخش
    SPF_NASHR_LINE               = 124, //گزارش کلی خطوط سفر به همراه مشخصات پخش کننده و آدرس - شرکت پخش
    SPF_NASHR_CONTRACT           = 125, //گزارش قرارداد خطوط سفر دیدارگران - شرکت پخش
    SPF_NASHR_CONTRACTSTEP       = 126, //گزارش دوره های قرارداد خطوط سفر دیدارگران - شرکت پخش
    SPF_NASHR_DEFAULTDISTDETAILS_TEHRAN  = 127,//گزارشات مشخصات پرداخت پورسانت های مربوط به عرضه در تهران - شرکت پخش
    SPF_SET_ORDER_LIMIT = 128, // فرم فاکتور فروش
    SPF_ORDER_LIMIT_DATA = 129, // گزارش فروش پیش بینی
    SPF_SET_DAILY_CONSUMTION = 130,//گزارش مصرف روزانه
    SPF_NASHR_CONTRACTTYPE       = 131, //گزارش عنوان قراردادهای دیدارگران - شرکت پخش
    SPF_PURCHASECONTRACT         = 132, // قرارداد خرید
    SPF_SALESCONTRACT            = 133, // قرارداد فروش
    SPF_FORMOPERATIONS           = 134, // عملیات های فروش
    SPF_NASHR_AMANIRCV           = 135, //گزارش اصل قبوض دریافتی امانی - شرکت پخش
    SPF_NASHR_DEFAULTDISTDETAILS_SHAHRESTAN  = 136,//گزارشات مشخصات پرداخت پورسانت های مربوط به عرضه در شهرستان - شرکت پخش
    SPF_NASHR_DISTPANEL_TEHRAN   = 137, //فرم اطلاعات عرضه تهران - شرکت پخش
    SPF_NASHR_DISTPANEL_SHAHRESTAN = 138, //فرم فاکتور عرضه شهرستان - شرکت پخش
    SPF_NASHR_BALANCE              = 139, //گزارش مانده تعداد بسته به استثنای امانی دست دوم - شرکت پخش
    SPF_NASHR_BARGASHTI_TEHRAN     = 140, //فرم فاکتور برگشت از فروش عرضه تهران - شرکت پخش
    SPF_NASHR_BARGASHTI_SHAHRESTAN = 141, //فاکتور برگشت از فروش عرضه شهرستان - شرکت پخش
    SPF_NASHR_BARGASHTIMOREDI_TEHRAN = 142, //فرم فاکتور برگشت مورد فروش عرضه تهران - شرکت پخش
    SPF_NASHR_BARGASHTIMOREDI_SHAHRESTAN = 143, //فرم فاکتور برگشت مورد فروش عرضه شهرستان - شرکت پخش
    SPF_NASHR_REPORT = 144, //گزارش جامع پخش عرضه تهران و شهرستان - شرکت پخش
    SPF_NASHR_BIJAK_TEHRAN =  145, //گزارشات بیجک و ثبت استثنائات بیجک عرضه تهران - شرکت پخش
    SPF_NASHR_BIJAK_SHAHRESTAN =  146, //گزارشات بیجک و ثبت استثنائات بیجک عرضه شهر - شرکت پخش
    SPF_NASHR_BILL =  147, //گزارشات صورتحساب های تهران و شهرستان - شرکت پخش
    SPF_NASHR_BIJAK_MATRIX_TEHRAN =  148, //انجام فرایند کاهش سقف بیجک ماتریسی عرضه تهران - شرکت پخش
    SPF_NASHR_BIJAK_MATRIX_SHAHRESTAN =  149, //انجام فرایند کاهش سقف بیجک ماتریسی عرضه شهر - شرکت پخش
    SPF_NASHRBILLTASVIE = 150, //تسویه و مبدل کردن صورتحساب های تهران به فاکتورهای این شرکت - شرکت پخش
    SPF_NASHR_BILLLINEAGENT_TEHRAN =  151, //گزارش صورتحساب های دیدارگران خطوط-تهران
    SPF_NASHR_BILLLINEAGENT_SHAHRESTAN =  152, //گزارش صورتحساب های دیدارگران خطوط-شهرستان
    SPF_NASHR_RCVREPORT = 153, //گزارش دریافتنی پخش مطابق دیدارگر- شرکت پخش
    SPF_TASVIE_BROKERS_SHARE      = 154, // گزارش فاکتورها و میزان حق العمل کارگزاران جهت تسویه
    SPF_TASVIE_BROKER_SHARE_DETAILS = 155, // پورسانت کارگزاران
    SPF_SPTASVIYEHWITHMULCHK      = 156, // تسویه فاکتور فروش با چند چک/ دستور پرداخت
    SPF_TASVIEBOOK                = 157, // گزارش دفتر تسویه              
    SPF_TASVIEMULTIFACTORMULTICHECK    = 158, // تسویه چند فاکتوری با چند چک
    SPF_NASHR_RECIVEREPORT_THRAN = 159, //فرمت های دریافت فاکتور از تهران
    SPF_NASHR_RECIVEREPORT_SHAHRESTAN = 160, //فرمت های دریافت فاکتور از شهرستان
    SPF_TEMPORARY_CREDIT = 161, //اعتبار موقت مشتری
    SPF_VARIABLE_MERCH_TAX = 162, // تغییر حساب های مالیاتی کالای فروخته شده
    SPF_TEMPORARY_CREDIT_REPORT      = 163, // گزارش مدیریت اعتبار موقت

    /// <summary>
    /// The SVCF group runs -1 to 39, with named screens up to 25 and placeholders from 26.
    /// </summary>
    SVCF_NONE               = -1, // تعریف نشده..
    SVCF_TECHNICIAN         =  0, // فرم مشخصات پرسنل خدماتی..
    SVCF_JOBREQUEST         =  1, // فرم درخواست خدمت..
    SVCF_JOBREQUESTEDIT     =  2, // ویرایش دستی درخواست خدمت..
    SVCF_JOBREQDETAIL       =  3, // گزارش تفصیلی درخواست خدمت..
    SVCF_SERVICEFACTOR      =  4, // فاکتور خدمت..
    SVCF_JOBREQSTATUSREP    =  5, // گزارش وضعیت درخواستهای خدمت..
    SVCF_DAILYSCHEDULEREP   =  6, // گزارش صورتکار روزانه..
    SVCF_SERVICEBOOK        =  7, // گزارش دفتر کل بهای تمام شده..
    SVCF_SERVICEBOOKBYPART  =  8, // گزارش بهای تمام شده بر حسب قطعه..
    SVCF_SERVICEBOOKBYSERVICE = 9,// گزارش بهای تمام شده بر حسب خدمت..
    SVCF_JOBREQSTATUSREPDETAIL = 10,//گزارش تفصیلی وضعیت درخواستهای خدمت..
    SVCF_SEL_JOBREQUEST     = 11,//فرم انتخاب درخواست خدمت
    SVCF_SERVICEPRICE       = 12,//فرم گزارش تاریخچه قیمت های خدمت
    SVCF_SEL_JOBREQ_ACCOUNTS = 13,//فرم انتخاب درخواست های حسابداری شده خدمت
    SVCF_PART_CHANGE        = 14,//فرم تعویض قطعات عمر دار
    SVCF_PART_CHANGE_REP    = 15,//گزارش تعویض قطعات عمر دار
    SVCF_MERCH_PARTS        = 16, // فرم قطعات کالا
    SVCF_JOBREQUESTPART     = 17, // تخصیص قطعه به درخواست خدمت
    SVCF_BENLOSSREP         = 18, // گزارش سود و زیان بر اساس بهای تمام شده
    SVCF_JOBREQ_STATUS      = 19, // وضعیت درخواست خدمت
    SVCF_CONTRACT           = 20, // قرارداد خدمت
    SVCF_MERCH_SERVICE_TYPE = 21, //تعریف نوع خدمت
    SVCF_SCHEDULE           = 22, // فرم تناوب-پروانه ها
    SVCF_EVENT              =23, // فرم رخداد ها-پروانه ها
    SVCF_SCHEDULES_INTURN_REP = 24, // گزارش پروانه های نوبت دار
    SVCF_PERIODICAL_SERVICE_BOOK=25, // گزارش دفتر خدمات تناوبی

    /// <summary>
    /// SVCF_RES26 to SVCF_RES39 have suffixes equal to their values, so the group's top stays at 39
    /// whatever is later named here.
    /// </summary>
    SVCF_RES26              = 26, // خالی..
    SVCF_RES27              = 27, // خالی..
    SVCF_RES28              = 28, // خالی..
    SVCF_RES29              = 29, // خالی..
    SVCF_RES30              = 30, // خالی..
    SVCF_RES31              = 31, // خالی..
    SVCF_RES32              = 32, // خالی..
    SVCF_RES33              = 33, // خالی..
    SVCF_RES34              = 34, // خالی..
    SVCF_RES35              = 35, // خالی..
    SVCF_RES36              = 36, // خالی..
    SVCF_RES37              = 37, // خالی..
    SVCF_RES38              = 38, // خالی..
    SVCF_RES39              = 39, // خالی..

    /// <summary>
    /// The AST group runs -1 to 39, with screens at 0 to 27 and placeholders at 28 to 39.
    /// </summary>
    AST_NONE                =  -1, // تعریف نشده..
    AST_GROUP               =   0, // فرم گروه های دارایی..
    AST_SUBGROUP            =   1, // فرم زیر گروه های دارایی..
    AST_PERSONNEL           =   2, // فرم کارکنان..
    AST_LOCATION            =   3, // فرم مکانهای دارایی..
    AST_REGISTER            =   4, // فرم ارزش دارایی..
    AST_PART                =   5, // فرم قطعات دارایی..
    AST_ASSETOPS            =   6, // فرممحاسبه استهلاک مجدد..
    AST_DTABLE              =   7, // فرم مشخصات نحوه محاسبه استهلاک..
    AST_FROMSTOCK           =   8, // فرم دارایی های وارد شده از انبار..
    AST_ASSETREPORTUPON     =   9, // گزارش جامع دارایی..
    AST_ASSETDPRSANADS      =  10, // مشخصات سند محاسبه استهلاک..
    AST_ASSETCARD           =  11, // کاردکس دارایی..
    AST_ASSETTREE           =  12, // ساختار درختی دارایی..
    AST_ASSETBOOK           =  13, // دفتر کل دارایی..
    AST_ASSETDPRREP         =  14, // فرم گزارش استهلاک ..
    AST_DPRDETAILS          =  15, // فرم مشخصات محاسبه استهلاک ..
    AST_ASSETIN             =  16, // فرم ورود به انبار دارایی
    AST_PURCHASE            =  17, // فرم فاکتور خرید دارایی
    AST_VREGISTER           =  18, // فرم گزارش دارایی ..
    AST_ASSETVIN            =  19, // فرم گزارش ورود به انبار دارایی
    AST_ASSETDPRCOMPREP     =  20, // فرم گزارش مقایسه ای استهلاک ..
    AST_ASSETDPRCOMPREPCC   =  21, // فرم گزارش بر اساس مرکز هزینه
    AST_SANADVIEW           =  22, // فرم گزارش اسناد حسابداری مالی
    AST_ASSETVBOOK          =  23, // فرم گزارش دفتر کل دارایی ..
    AST_ASSETDETAILREPORT   =  24, // گزارش تفصیلی دارایی
    AST_ASSETTAHVILREPORT   =  25, // گزارش تحویل شونده / تحویل گیرنده
    AST_ASSET_BYCC_REPORT   =  26, // تغییرات مرکز هزینه دارایی ها
    AST_ASSETDPRCOMPGRPREP     =  27, // گزارش مقایسه ای استهلاک گروه دارایی ..
    /// <summary>
    /// AST_RES28 to AST_RES39 keep numbers 28 to 39 taken. A new asset screen is added by renaming
    /// one of these, which preserves the group's range.
    /// </summary>
    AST_RES28               =  28, // خالی..
    AST_RES29               =  29, // خالی..
    AST_RES30               =  30, // خالی..
    AST_RES31               =  31, // خالی..
    AST_RES32               =  32, // خالی..
    AST_RES33               =  33, // خالی..
    AST_RES34               =  34, // خالی..
    AST_RES35               =  35, // خالی..
    AST_RES36               =  36, // خالی..
    AST_RES37               =  37, // خالی..
    AST_RES38               =  38, // خالی..
    AST_RES39               =  39, // خالی..

    /// <summary>
    /// The TAD group runs -1 to 25, with screens at 0 to 17.
    /// </summary>
    TAD_NONE            = -1, // تعریف نشده..
    TAD_PURCHASEREQUEST =  0, // فرم درخواست خرید..
    TAD_PURCHASEINQUIRY =  1, // فرم استعلام قیمت ..
    TAD_PURCHASEORDER   =  2, // فرم سفارش خرید..
    TAD_SERVICECONTRACT =  3, // فرم قرارداد خدمت به کالا..
    TAD_PURCHASEHISTORY =  4, // فرم تاریخچه خرید..
    TAD_PREQUESTREPORT  =  5, // گزارش درخواست خرید..
    TAD_INQUIRYFOLLOWUP =  6, // پیگیری استعلام تدارکات..
    TAD_PREQBUDGETSPEC  =  7, // موضوع بودجه درخواست تدارکات..
    TAD_TADAROKBOOK     =  8, // دفاتر تدارکات..
    TAD_FORMOPERATIONS  =  9, // پشتیبانی
    TAD_INQCUSTOMERPRICES  =  10, // فرم مشاهده قیمت های اعلامی تامین کننده
    TAD_INQSYSWHOLEWINNER  =  11, // فرم تعیین برنده استعلام و پیشنهاد عمده قیمت
    TAD_INQSYSARTICLEWINNERS  =  12, // فرم تعیین برنده ای برای هریک از اقلام سفارش
    TAD_INQFOLLOWUPAPPENDEX =  13, // جدول تامین کنندگانی که از طریق ارجاع در پیگیری استعلام شرکت داده می شوند
    TAD_PREQRELINQS= 14, // مدیریت استعلام های قیمت منشعب از سند درخواست خرید
    TAD_INQRELPORDERS = 15, // مدیریت سفارشات خرید منشعب از استعلام قیمت
    TAD_PREQRELPORDERS = 16,// پیگیری سفارشات خرید منشعب از سند درخواست خرید
    TAD_INQRELCONTRACTS= 17, // مدیریت قراردادهای منشعب از استعلام قیمت

    /// <summary>
    /// TAD_RES18 to TAD_RES25 hold 18 to 25 as placeholders. The blank line before them does not
    /// affect the values.
    /// </summary>
    TAD_RES18           = 18, // خالی..
    TAD_RES19           = 19, // خالی..
    TAD_RES20           = 20, // خالی..
    TAD_RES21           = 21, // خالی..
    TAD_RES22           = 22, // خالی..
    TAD_RES23           = 23, // خالی..
    TAD_RES24           = 24, // خالی..
    TAD_RES25           = 25, // خالی..

    /// <summary>
    /// The CAF group runs -1 to 48 and has no placeholders. New CAF entries continue from 49.
    /// </summary>
    CAF_NONE         = -1, // تعریف نشده..
    CAF_TCAPERIOD    =  0, // ماه بودجه..
    CAF_TCAVERSION   =  1, // نسخه بودجه..
    CAF_TCACOSTCENTER=  2, // مراکز هزینه بودجه..
    CAF_TCAPORTIONBASE=  3, // مدرک مبنای بودجه..
    CAF_TCACOSTFACTOR=  4, // فاکتور هزینه بودجه..
    CAF_TCAIMPART    =  5, // ارتباطات بودجه..
    CAF_TCACCPORTIONBASE=  6, // مرکز هزینه مبنای بودجه..
    CAF_TCACCPORTIONBASEVALUE=  7, // مقدار مبنای بودجه..
    CAF_TCAPERCENT   =  8, // درصد بودجه..
    CAF_TCAKARKARD   =  9, // کار کارت بودجه..
    CAF_TCASHIFT     =  10, // شیفت بودجه..
    CAF_TCAEXPERTISE =  11, // تخصص بودجه..
    CAF_TCAKARKARDSHIFTEXPERTISE = 12, // کار-کارت-شیفت-تخصص بودجه..
    CAF_TCAMACHINE   = 13, // دستگاه بودجه..
    CAF_TCABOM       = 14, // فرمول بودجه..
    CAF_TCAMANHOUR   = 15, // نفر ساعت بودجه..
    CAF_TCAMACHINEHOUR=  16, // دستگاه ساعت بودجه..
    CAF_PORTIONSTEP  = 17, // عملیات تسیم ..
    CAF_TCAPORTIONBYCOSTFACTOR=18, // تسیم بها تمام شده بر اساس فاکتور هزینه..
    CAF_TCAPORTION   = 19, // اسناد تسیم..
    CAF_TCAPORTIONREPORT = 20, // گزارش تسیم بها تمام شده بر اساس فاکتور هزینه..
    CAF_TCACOSTCENTERDIRECTOVERHEAD = 21, // مراکز هزینه معین اسناد تسیم سربار مستقیم..
    CAF_TCACCDIRECTOVERHEADREP = 22, // گزارش تفصیل سربار مستقیم - مرکز هزینه ..
    CAF_TCACOSTCENTERPAYROLL = 23, // مراکز هزینه معین اسناد تسیم دستمزد مستقیم..
    CAF_TCACOSTCENTERMACHINE = 24, // مراکز هزینه معین اسناد تسیم دستمزد دستگاه..
    CAF_TCAUSEDMATERIAL = 25, // مصارف مواد بابت اسناد تسیم ..
    CAF_TCAUSEDSEMIPRODUCT = 26, // مصارف محصولات نیمه ساخته بابت اسناد تسیم ..
    CAF_TCACOSTCENTERPRODUCTIONAMOUNT = 27, // مراکز هزینه  مقدار تولید اسناد تسیم ..
    CAF_TCADOCUMENT  = 28, //استاد حسابداری تسیم ..
    CAF_TCACOMPUTE   = 29, //نرخ سربار دستمزد مستقیم ..
    CAF_TCACOSTCENTEROVERHEADRATE = 30, // مراکز هزینه نرخ سریار اسناد تسیم ..
    CAF_TCAKBOVERHEADCOST = 31, // لیست قیمت سریار مصرف شده بر حسب مرکز هزینه بر اساس کارت تولید
    CAF_TCAKBPAYMENTCOST = 32, // بهای تمام شده جابجایی در مراکز هزینه بر اساس کارت تولید
    CAF_TCAKBMATERIALCOST = 33, // بهای تمام شده جابجایی مواد و کالای مصرفی بر اساس کارت تولید
    CAF_TCAPRODUCTIONCOSTCARD = 34, // کارت تولید
    CAF_TCASEPERATEDPRODUCTIONCOSTCARD = 35, //کارت تولید تفکیکی
    CAF_TCAUNUSEDMAN = 36, // ساعت کار کرد استفاده نشده
    CAF_TCAUNUSEDMACHINE = 37, // ساعت کارکرد دستگاه استفاده نشده
    CAF_TCACOSTCENTERENTRY = 38, // بودجه بر اساس مرکز هزینه ورودی
    CAF_TCACONSUMPTIONBYCCREPORT = 39, // گزارش مصارف بر اساس مرکز هزینه
    CAF_TCAUSEDMATERIALINCOSTCENTER = 40, // استفاده از مواد در مرکز هزینه
    CAF_TCAREPOVERLOADPERFORMANCEDEVIATION = 41, // مغایرت کارایی بار اضافه
    CAF_TCAREPWAGEPERFORMANCEDEVIATION = 42, // مغایرت کارایی دستمزد
    CAF_TCACOSTFACTORRELATED = 43, // فاکنور بودجه مربوطه
    CAF_TCACONSUMPTIONREPORT = 44, // گزارش مصرف
    CAF_TCAKASHIEXRELATEDACC = 45, // جزئیات مصارف کالایی وابسته
    CAF_TCACOSTCENTERTYPE = 46,    //گروه های مرکز هزینه
    /// <summary>
    /// CAF_TCAGIVEPORTIONPRIORITY and CAF_TCATRANSFERMAINCONFIG have no descriptions. Their values
    /// 47 and 48 are the current end of the CAF numbering.
    /// </summary>
    CAF_TCAGIVEPORTIONPRIORITY = 47,
    CAF_TCATRANSFERMAINCONFIG = 48,

    /// <summary>
    /// The POMF group runs -1 to 34 without placeholders.
    /// </summary>
    POMF_NONE             =   -1, // تعریف نشده..
    POMF_PLINELAYOUT      =    0, // فرم پیش نمای خطوط تولید..
    POMF_PRODUCTIONSPACE  =    1, // فرم فضاهای تولید..
    POMF_PRODUCTIONLINE   =    2, // فرم خط تولید..
    POMF_PRODUCTIONSTAGE  =    3, // فرم مرحله تولید..
    POMF_STATION          =    4, // فرم ایستگاه های تولید و پشتیبانی..
    POMF_LINESTATION      =    5, // ایستگاه های تولید خط..
    POMF_LINEPREVSTATION  =    6, // ایستگاههای مجاور قبل..
    POMF_HALT             =    7, // فرم علل توقف تولید..
    POMF_PERSONEL         =    8, // فرم کارکنان تولید..
    POMF_SHIFT            =    9, // فرم شیفت ها..
    POMF_PRODUCTINFO      =   10, // فرم اطلاعات تولید..
    POMF_PRODUCTINFO_PERSONNEL= 11, // ایستگاه های عامل پرسنلی تولید...
    POMF_PRODUCTINFO_ENDPRODUCT= 12, // فرم محصول تولیدی تحویلی ایستگاه...
    POMF_PRODUCTINFO_HALT = 13, // فرم توقف تولید ایستگاه...
    POMF_PRODUCTINFO_MACHINE = 14, // فرم فعالیت های ماشین های ایستگاه...
    POMF_LINECARDEX       =   15, // فرم دفترکار تولید..
    POMF_PRODUCTINFO_REP  =   16, // فرم گزارش اطلاعات تولید..
    POMF_PORDER           =   17, // فرم دستور تولید ایستگاه..
    POMF_PLAN             =   18, // فرم برنامه ریزی تولید..
    POMF_PORDERBOOK       =   19, // فرم دفترکل دستورات تولید..
    POMF_PLANBOOK         =   20, // فرم دفترکل برنامه ریزی تولید..
    POMF_PRODUCTINFO_REMAINING_MATERIAL= 21, // مواد باقیمانده درایستگاه تولید
    POMF_TRANSFER         =   22, // فرم مدیریت تحویل محصولات بین فرآیندهای تولید..
    POMF_MATERIALSHORTAGE =   23, // فرم کمبود کالا...
    POMF_PORDERDETAILBOOK =   24, //گزارش تفصیلی دفترکل دستور تولید
    POMF_TRANSFERSTOCKIO  =   25, // فرم حوالههای تحویل مواد خط آماده سازی به مراکز تولیدی شریک سند دستور تولید در مدیریت تحویل خطوط تولید
    POMF_PORDERDDETAILBOOK =   26, // گزارش تفصیلی دفترکل دستور تولید دسترسی داده محور
    POMF_PORDER_SALESORDER =   27, // فرم مدیریت سفارشها و دستورات تولید
    POMF_PINFOCONTENTIONWITHPORDER = 28, // گزارش تفصیلی میزان تحصیص محصول تولیدی به ازای هر سفارش
    POMF_PINFOCONTENTIONWITHPORDERDETAIL = 29, // گزارش تفصیلی میزان تحصیص محصول تولیدی به ازای هر سفارش
    POMF_POMPPLANCOMPARATIVEWITHPORDERREPDLG = 30, // گزارش مقایسه میزان تولید و سفارش تولید
    POMF_POMPPLANCOMPARATIVEWITHPINFOREPDLG = 31, // گزارش مقایسه میزان و تولید
    POMF_TRANSFERBOOK = 32, // گزارش تفصیلی اعلام تحویل/"دریافت
    POMF_POMPORDERCOMPARATIVEWITHSORDERREPDLG = 33, // گزارش مقایسه سفارش تولید با سفارش فروش
    /// <summary>
    /// POMF_BOM = 34 and BOMF_BOM = 3 are different identifiers in different groups, even though
    /// the names are alike.
    /// </summary>
    POMF_BOM = 34, //فرم مشخصات فرمول استاندارد تولید


    /// <summary>
    /// The BOMF group is short, -1 to 5. BOMF_COSTCENTER is written as "0 ," and that spacing has
    /// no effect on the value.
    /// </summary>
    BOMF_NONE             =     -1, // تعریف نشده..
    BOMF_COSTCENTER      =      0 , // مراکز هزینه..
    BOMF_SKILL            =      1, // مهارت های فنی..
    BOMF_MACHINE          =      2, // دستگاه های تولید..
    BOMF_BOM              =      3, // ساختار کالا..
    BOMF_CODELENGTH       =      4, // فرم پلاک شناسائی..
    BOMF_BOOK             =      5, // فرم گزارش های ثبت شده روی دفترها..

    /// <summary>
    /// The PAYROLL group runs -1 to 120. Entries 100 to 120 repeat AF report, filter and plugin
    /// names with payroll numbering.
    /// </summary>
    PAYROLL_NONE        = -1, // تعریف نشده..
    PAYROLL_ORG         = 0, // فرم واحد های درون سازمانی..
    PAYROLL_PARAMETERS  = 1, // فرم خصوصیات سازمان..
    PAYROLL_LOCATION    = 2, // فرم جدول محل های خدمت..
    PAYROLL_CCMGR       = 3, // فرم جدول مراکز هزینه فعال..
    PAYROLL_PRSMGR      = 4, // فرم مدیریت پرسنل..
    PAYROLL_JOB         = 5, // فرم جدول مشاغل..
    PAYROLL_POST        = 6, // فرم جدول پست های سازمانی..
    PAYROLL_EXTORG      = 7, // فرم جدول سازمان های خارجی..
    PAYROLL_PAYLOC      = 8, // فرم جدول محل های خدمت دستمزد..
    PAYROLL_PAYEMPTYPE  = 9, // فرم جدول انواع استخدام..
    PAYROLL_PAYGROUP    = 10, // فرم جدول گروه های دستمزد..
    PAYROLL_PAYBASE     = 11, // فرم مشخصات پایه جدول پایه دستمزد..
    PAYROLL_PAYCALENDAR = 12, // فرم مشخصات روزهای تعطیل..
    PAYROLL_PAYLOAN     = 13, // فرم عنوان وام ها..
    PAYROLL_PAYMAZAYA   = 14, // فرم جدول مزایا..
    PAYROLL_PAYKOSOOR   = 15, // فرم جدول کسور..
    PAYROLL_PAYKARKARD  = 16, // فرم جدول کارکرد ..
    PAYROLL_PAYKARFARMA = 17, // فرم جدول فرمولهای کارکرد..
    PAYROLL_PAYEMPLOC   = 18, // فرم محل های خدمت کارکنان..
    PAYROLL_PAYEMPHOKM  = 19, // فرم احکام کارکنان..
    PAYROLL_PAYHOKM     = 20, // فرم جدول انواع احکام..
    PAYROLL_PAYHOKMDETAIL = 21, // فرم جدول انواع جزئیات احکام
    PAYROLL_PAYMAZAYAPROP = 22, // فرم خصوصیات مزایای پرسنلی..
    PAYROLL_PAYKOSOORPROP = 23, // فرم خصوصیات کسور پرسنلی..
    PAYROLL_PAYKARKARDPROP= 24, // فرم خصوصیات کارکرد پرسنلی..
    PAYROLL_PAYKARFARMAPROP=25,// فرم خصوصیات فرمول کارکرد..
    PAYROLL_PAYEMPKARKARD  =26, // فرم کارکرد پرسنل..
    PAYROLL_PAYEMPPAY      =27, // فرم حقوق کارکنان..
    PAYROLL_PAYLOANASSIGN  =28, // فرم اسناد تخصیص وام کارکنان..
    PAYROLL_PAYLOANREP     =29, // فرم گزارش های وام پرسنلی..
    PAYROLL_PAYPRSREP      =30,  // فرم گزارش فردی پرسنل..
    PAYROLL_PAYEHOKMREP      =31,  // فرم گزارش دفتر حکم..
    PAYROLL_PAYPHOKMREP      =32,  // فرم گزارش تفصیلی دفتر حکم..
    PAYROLL_EMP_SM           =33,  // ارتباط پرسنل مدتدار با وام استاندارد ..
    PAYROLL_EMP_SK           =34,  // ارتباط پرسنل مدتدار با کسر حقوق ..
    PAYROLL_PAYSMK           =35,  // فرم جدول وام استاندارد..
    PAYROLL_PAYFSAYER        =36,  // فرم فیش های متفرقه پرسنلی..
    PAYROLL_PAYFSAYERPROP    =37,  // فرم خصوصیات فیش های متفرقه پرسنلی..
    PAYROLL_PAYBIMEHREP      =38,  // فرم گزارش بیمه پرسنلی..
    PAYROLL_PAYKARKARDREP    =39,  // فرم کارکرد پرسنلی..
    PAYROLL_PAYTAXREP        =40,  // فرم گزارش مالیات پرسنلی..
    PAYROLL_PAYBANKREP       =41,  // فرم گزارش بانکی پرسنلی..
    PAYROLL_PAYPAYREP        =42,  // فرم گزارش حقوق و دستمزد پرسنلی..
    PAYROLL_PRSSHENASREP     =43,  // فرم گزارش شناسنامه کارکنان..
    PAYROLL_SAAT             =44,  // فرم جدول کارت زمان..
    PAYROLL_SAATINFO         =45,  // فرم جدول اطلاعات کارت زمان..
    PAYROLL_TAXTYPE          =46,  // جدول نوع مالیات..
    PAYROLL_TAXTABLE         =47,  // جدول مالیات..
    PAYROLL_FICHEREP         =48,  // فرم گزارش فیش حقوق
    PAYROLL_EVALITEMS        =49,  // فرم جدول ارزیابی پرسنل
    PAYROLL_PEHOKM           =50,  // ارتباط پرسنل با انواع احکام..
    PAYROLL_PGHOKM           =51,  // ارتباط گروه شغل با انواع احکام..
    PAYROLL_BAZKHARID        =52,  // فرم جدول بازخرید..
    PAYROLL_ZSANAVAT         =53,  // فرم زیر سنوات..
    PAYROLL_FSANAD           =54,  // فرم سند فیش ها..
    PAYROLL_FSANADVIEW       =55,  // فرم سند فیش ها..
    PAYROLL_TAXBALANCE       =56,  // فرم اضافه و کسری مالیاتی..
    PAYROLL_PROPS            =57,  // فرم مشخصات عناوین سازمانی..
    PAYROLL_BACKPAY          =58,  // فرم بازگشت حقوق ده روزه قبل..
    PAYROLL_USERFORM         =59,  // فرم جداول (تعریف شده توسط کاربر)
    PAYROLL_PRSSEL           =60,  // فرم انتخاب پرسنل..
    PAYROLL_CARDEX           =61,  // فرم کاردکس فیش پرسنل..
    PAYROLL_MACRO            =62,  // فرم ماکروها..
    PAYROLL_MACROPROP        =63,  // فرم خصوصیات ماکروها..
    PAYROLL_SMKREP           =64,  // فرم چاپ چند نسخه گزارش وام..
    PAYROLL_VINFO            =65,  // فرم اطلاعات تکمیلی وام..
    PAYROLL_COMGR            =66,  // فرم جدول موقعیت های جغرافیائی
    PAYROLL_FISCALPERIOD     =67,  // صفحه طول دوره مالی
    PAYROLL_PAYDAILY         =68,  // فرم جدول فیش روزانه..
    PAYROLL_PAYPASANDAZINIT  =69,  // فرم پس انداز فیش ها..
    PAYROLL_PAYPASANDAZCARDEX=70,  // فرم پس انداز فیش ها..
    PAYROLL_PAYINIT          =71,  // فرم اطلاعات اولیه سال..
    PAYROLL_MORSETTING       =72,  // فرم تنظیمات اوراق تنخواه..
    PAYROLL_MORMOJAVVEZ      =73,  // فرم مجوز های مالی..
    PAYROLL_MORMANDEH        =74,  // فرم مانده حساب تنخواه واحد..
    PAYROLL_LOANBANK         =75,  // محاسبه بازپرداخت تسهیلات به تفکیک کارمند..
    PAYROLL_LOANBANKREP      =76,  // گزارش بازپرداخت تسهیلات به تفکیک کارمند..
    PAYROLL_LOANBANKFILE     =77,  // ذخیره سازی فایل مورد تأیید بانک..
    PAYROLL_NOTACTIVEPRS     =78,  // گزارش کارکنان غیر فعال..
    PAYROLL_PAYPASANDAZTADIL =79,  // فرم پس انداز فیش ها..
    PAYROLL_PARAMETRICPAYREPDEFINE = 80, // فرم تعریف گزارش های پارامتری حقوق و دستمزد پرسنلی
    PAYROLL_PARAMETRICPAYREP = 81, // فرم گزارش های پارامتری پرسنلی
    PAYROLL_PAYMAMOORIAT     = 82, // آئین نامه مأموریت های کارکنان
    PAYROLL_PAYEMPMAMREP     = 83, // فرم گزارش مأموریت پرسنلی
    PAYROLL_FORMULA          = 84, // فرم فرمول های عمومی سیستم پرسنلی
    /// <summary>
    /// The separator before "= 85" is a tab, and the value is still 85.
    /// </summary>
    PAYROLL_BANKS	           = 85, //فرم معرفی بانک های پشتیبان سیستم پرسنلی
    PAYROLL_BANKSFORMATINFO  = 86, //فرم معرفی فرمت فایل بانک های پشتیبان
    PAYROLL_BANKSFORMATINFOPROP = 87, // فرم خصوصیات فرمت فایل بانک های پشتیبان
    PAYROLL_PAYKARKARDCARDEX = 88, // کاردکس کارکرد پرسنلی
    PAYROLL_PAYKARKARDCARDEXTYPE = 89, // دسته بندی کاردکس کارکرد پرسنلی
    PAYROLL_PAYMORCARDEX     = 90, // کاردکس مانده پرسنلی
    PAYROLL_EMPLOC_OTHERINFO = 91, // اطلاعات تکمیلی محل خدمت پرسنلی
    PAYROLL_PAYTAX_SPECIALCODES = 92, // طرح های بهده
    PAYROLL_TAXLOC = 93, //حوزه مالیاتی
    PAYROLL_TASVIE = 94, // گزارش وضعیت تسویه وام های بانکی
    PAYROLL_PAYVAMTADIL  = 95, // تغییر وام کارمند
    PAYROLL_PAYVAMTALIGH = 96, // تعلیق پرداخت اقساط وام کارمند
    PAYROLL_PAYTAXFORFILE = 97, // فرم تعیین مشخصه مؤدیان مالیاتی
    PAYROLL_PAYMORREPORTDLG = 98, // گزارشات تفصیلی مأموریت پرسنلی
    PAYROLL_PAYEMPKARKARDDAILY = 99, // فرم کارکرد روزانه پرسنل..
    /// <summary>
    /// PAYROLL_URUSERREPORTS = 100 while AF_URUSERREPORTS = 107. Code that maps between the two
    /// groups has to translate the number, not reuse it. The same holds for
    /// PAYROLL_REGISTERED_PLUGIN = 112 against AF_REGISTERED_PLUGIN = 91.
    /// </summary>
    PAYROLL_URUSERREPORTS                        = 100,
    PAYROLL_URUSERREPORTPARAMS                   = 101,
    PAYROLL_URUSERREPORTLOOKUPS                  = 102,
    PAYROLL_URUSERREPORTLOOKUPITEMS              = 103,
    PAYROLL_URUSERPROCS                          = 104,
    PAYROLL_URUSERPROCFIELDS                     = 105,
    PAYROLL_URSEARCHTYPES                        = 106,
    PAYROLL_URGROUPS                             = 107,
    PAYROLL_URREPCOMMANDS                        = 108,
    PAYROLL_URCMDARGUMENTS                       = 109,
    PAYROLL_URRUNUSERREPORTS                     = 110,
    PAYROLL_QUICKFILTERS                         = 111,
    PAYROLL_REGISTERED_PLUGIN                    = 112,
    PAYROLL_RUN_PLUGIN_COMMAND                   = 113,
    PAYROLL_PAYVAMGHEST                          = 114, // فرم پیگـیری اقساط وام همکاران
    PAYROLL_BINAPPENDIXES                        = 115, // ذخيره سازي فايل هاي عمومي
    PAYROLL_PAYBIMEJOB                           = 116, // به روز آوري سيستم پرسنلي/تعيين وضعيت بيمه اي مشاغل و حقوق و مزاي بيمه پذير مشاغل
    PAYROLL_URPROCPREREQS                        = 117, // خصوصیات اجرائی گزارش
    PAYROLL_URREPORTACTIONQUERIES                = 118, // اجرای کوئری اصلاحی گزارش
    PAYROLL_URACTIONQUERYPARAMS                  = 119, // پارامترهای ورودی کوئری هی اصلاحی گزارش
    PAYROLL_URDBCONNECTIONS                      = 120, // ارتباط با بانک اطلاعاتی خارجی

    /// <summary>
    /// The PERSONNEL group runs -1 to 19, with screens at 0 to 7.
    /// </summary>
    PERSONNEL_NONE       =  -1, // تعریف نشده..
    PERSONNEL_EXPERIENCE =   0, // فرم سوابق شغلی و پست های پرسنل..
    PERSONNEL_EDUCATION  =   1, // فرم سوابق تحصیلی پرسنل..
    PERSONNEL_COURSE     =   2, // فرم سوابق دوره های آموزشی پرسنل..
    PERSONNEL_FAMILY     =   3, // فرم اظلاعات افراد تحت تکفل پرسنل..
    PERSONNEL_EVALUATION =   4, // فرم ارزیابی پرسنل..
    PERSONNEL_PRSPRSREP  =   5, // فرم گزارش تفصیلی پرسنل..
    PERSONNEL_BODYINFO   =   6, // فرم اطلاعات فیزیکی پرسنل..
    PERSONNEL_OTHERINFO  =   7, // فرم اطلاعات تکمیلی پرسنل..
    /// <summary>
    /// PERSONNEL_RSV3 to PERSONNEL_RSV14 hold 8 to 19, with each suffix 5 below its value. Look
    /// these up by value.
    /// </summary>
    PERSONNEL_RSV3     =     8, // خالی..
    PERSONNEL_RSV4     =     9, // خالی..
    PERSONNEL_RSV5     =    10, // خالی..
    PERSONNEL_RSV6     =    11, // خالی..
    PERSONNEL_RSV7     =    12, // خالی..
    PERSONNEL_RSV8     =    13, // خالی..
    PERSONNEL_RSV9     =    14, // خالی..
    PERSONNEL_RSV10    =    15, // خالی..
    PERSONNEL_RSV11    =    16, // خالی..
    PERSONNEL_RSV12    =    17, // خالی..
    PERSONNEL_RSV13    =    18, // خالی..
    PERSONNEL_RSV14    =    19, // خالی..    


     /// <summary>
     /// The KARGOZINI group runs -1 to 39. The extra indent before KARGOZINI_NONE has no meaning.
     /// </summary>
     KARGOZINI_NONE                            = -1, // تعریف نشده..
    KARGOZINI_KAR_PERIOD                      =  0, // دوره های گردش کار پرسنلی..
    KARGOZINI_KAR_SPECIAL_CODES               =  1, // جدول کدهای خاص..
    KARGOZINI_KAR_TAHSIL                      =  2, // جدول مدارج تحصیلی..
    KARGOZINI_KAR_AMOOZESH_SCORE              =  3, // جدول امتیاز آموزشی..
    KARGOZINI_KAR_ZABAN_SCORE                 =  4, // جدول امتیاز زبان..
    KARGOZINI_KAR_SANAVAT                     =  5, // جدول تعیین سنوات ..
    KARGOZINI_KAR_PARCHAM                     =  6, // جدول تعیین پرچم..
    KARGOZINI_KAR_EHTIAT                      =  7, // جدول اهتیاز ها و مزایا..
    KARGOZINI_KAR_HOKM_TYPES                  =  8, // جدول عنوان احکام..
    KARGOZINI_KAR_MADRAK_RESHTEH_NIAZ         =  9, // جدول مدارک و رشته های مورد نیاز برای مشاغل..
    KARGOZINI_KAR_BMASHAGHEL_PROP             = 10, // خصوصیات بومی و فرابومی مشاغل / مقدار پیش فرض صفر نشان از فرابومی بودن موقعیت می باشد
    KARGOZINI_KAR_JOB_PROP                    = 11, // خصوصیات مشاغل..
    KARGOZINI_KAR_SHOGHL_SCORE                = 12, // امتیاز ارزیابی مشاغل..
    KARGOZINI_KAR_EHRAZ                       = 13, // جدول عنوان سرباز/دانشجو/معاف..
    KARGOZINI_KAR_CALC_ZARAYEB                = 14, // فرمول زرائب ضرائب..
    KARGOZINI_KAR_HOKM                        = 15, // ثبت احکام جدول 1
    KARGOZINI_KAR_POST_INFO                   = 16, // ثبت اطلاعات پایه سال مالی جدول 2
    KARGOZINI_KAR_PRS_YEARLY_SANAVAT          = 17, // ارزیابی سنوات پرسنل در پایان سال جاری جدول 3
    KARGOZINI_KAR_PRS_ENGHETA                   = 18, // سوابق انقطاع خدمت پرسنل جدول 4
    KARGOZINI_KAR_PRS_INTERNAL_EXP              = 19, // سوابق کار داخلی پرسنل جدول 5
    KARGOZINI_KAR_PRS_EXTERNAL_EXP              = 20, // سوابق کار داخلی پرسنل جدول 6
    KARGOZINI_KAR_PRS_ISARGARI                  = 21, // تسویه اعتبار ایثارگری پرسنل جدول 7
    KARGOZINI_KAR_SAYER_HOKM_VALUES             = 22, // سایر ارزش افزوده های کارگزینی جدول 8
    KARGOZINI_KAR_SAYER_EMTIAZAT                = 23, // سایر امتیازات  کارگزینی جدول 9
    KARGOZINI_KAR_HOKM_SAYER_EMTIAZAT           = 24, // امتیازات کارگزینی دخیل در احکام جدول 10
    KARGOZINI_KAR_CARDEX                        = 25, // کاردکس کارگزینی جدول 11
    KARGOZINI_KAR_AMARI_SETTING                 = 26, // تنظیمات گزارشات کارگزینی جدول 12
    KARGOZINI_KAR_AMARI_REP                     = 27, // گزارشات کارگزینی جدول 13
    KARGOZINI_KAR_GET_GROUP_REP                 = 28, // گزارش گروه خدمتی پرسنل بازنشته جدول 14
    /// <summary>
    /// KARGOZINI_KAR_RSV01 to RSV11 hold 29 to 39 as placeholders after the last named screen at
    /// 28.
    /// </summary>
    KARGOZINI_KAR_RSV01                         = 29, // خالی..
    KARGOZINI_KAR_RSV02                         = 30, // خالی..
    KARGOZINI_KAR_RSV03                         = 31, // خالی..
    KARGOZINI_KAR_RSV04                         = 32, // خالی..
    KARGOZINI_KAR_RSV05                         = 33, // خالی..
    KARGOZINI_KAR_RSV06                         = 34, // خالی..
    KARGOZINI_KAR_RSV07                         = 35, // خالی..
    KARGOZINI_KAR_RSV08                         = 36, // خالی..
    KARGOZINI_KAR_RSV09                         = 37, // خالی..
    KARGOZINI_KAR_RSV10                         = 38, // خالی..
    KARGOZINI_KAR_RSV11                         = 39, // خالی..

    /// <summary>
    /// The BMH group runs -1 to 19 without placeholders.
    /// </summary>
    BMH_NONE = -1, // تعریف نشده..
    BMH_KHADAMAT_TYPE = 0, // فرم خدماتی..
    BMH_COMPANY = 1, // فرم شرکت..
    BMH_COMPANY_PROP = 2, // فرم خصوصیات شرکت..
    BMH_GHARARDAD = 3, // فرم قرارداد..
    BMH_GHARARDAD_PROP = 4, // فرم خصوصیات قرارداد..
    BMH_DARMAN = 5, // فرم درمان..
    BMH_PAY_REP = 6, // فرم گزارش حقوق شرکت..
    BMH_GPROP_AMARI_REP = 7, // فرم گزارش خصوصیات گروه قرارداد شرکت..
    BMH_GPROP_REP = 8, // فرم گزارش تفصیل خصوصیات گروه قرارداد شرکت..
    BMH_PRS_DARMANCOST_REP = 9, // گزارش هزینه درمان پرسنل..
    BMH_DARMANCOST_REP = 10, // گزارش هزینه درمان..
    BMH_MOAVAGH_REP = 11, // گزارش موعد پرداخت..
    BMH_FILEBANKREP = 12, // فرم گزارش تولف فایل بانک حقوق..
    BMH_PAY_MANAGE = 13, // فرم مدیریت حقوق شرکت های بیمه+فرم مدیریت حقوق پیمانکار درمانی..
    BMH_PAY_MGR = 14, // فرم مدیریت پرداخت های بیمه+فرم مدیریت پرداخت های پیمانکار درمانی..
    BMH_PAYBANKACC = 15, // فرم اطلاعات بانکی دیون بیمه/فرم اطلاعات بانکی دیون مراکز درمانی..
    BMH_PAY_REPACC = 16, // فرم گزارش حسابداری حقوق بیمه/فرم گزارش حسابداری حقوق مراکز درمانی..
    BMH_PAY_REPSELECT = 17, // فرم مشخصات گزارش گیری/فرم مشخصات گزارش گیری..
    BMH_PAY_BANKS = 18, // فرم عملیات بانکی مربوط به پرداخت ها..
    BMH_KHADLIST = 19, //گزارش لیست خدمات بیمه شرکت های بیمه/بهداشت

    /// <summary>
    /// The TS group runs -1 to 22 without placeholders.
    /// </summary>
    TS_NONE = -1, // تعریف نشده..
    TS_PROJECT = 0, // جدول پروژه های در حال استفاده..
    TS_TASK = 1, // جدول وظایف پروژه ها..
    TS_ACTIVITY = 2, // جدول فعالیت های وظایف پروژه..
    TS_TIMESHEET = 3, // فرم کارکرد ساعتی پروژه..
    TS_ROLE = 4, // فرم نقش خدماتی پروژه..
    TS_PRSANDUSER = 5, // فرم ارتباط پرسنل و کاربران سیستم..
    TS_PRSINPRJ = 6, // فرم تخصیص پروژه به پرسنل..
    TS_SETTING = 7, // فرم مدیریت عناوین پروژه..
    TS_TIMESHEETCONFIRM = 8, // فرم تایید جمعی کارکرد ساعتی پروژه..
    TS_SINGLECONFIRM = 9, // فرم تایید کارکرد ساعتی پروژه..
    TS_TATILATRASMI = 10, // فرم روزهای تعطیلات رسمی پروژه..
    TS_CALENDAR = 11, // فرم تقویم پروژه..
    TS_REPORT = 12, // صفحه گزارشهای پروژه..
    TS_IOREPORT = 13, // فرم گزارش ورود/خروج پرسنل پروژه..
    TS_IO = 14, // فرم ورود/خروج پرسنل پروژه..
    TS_IOLIMITATION = 15, // فرم محدودیت حضور پرسنل..
    TS_UNUSEDPRJHOURS = 16, // فرم اختیارات پرداخت اضافه کاری اضطراری روزسی پروژه..
    TS_SUPERVISOR = 17, // فرم اختیارات پرداخت اضافه کاری اضطراری روزسی پروژه..
    TS_ADMIN = 18, // فرم اختیارات پرداخت اضافه کاری اضطراری روزسی پروژه..
    /// <summary>
    /// TS_SANADVIEW = 19 has no description, but the number is in use within the sequence.
    /// </summary>
    TS_SANADVIEW = 19,
    TS_GROUPPRSINPRJ = 20, // فرم تخصیص گروهی پروژه به پرسنل
    TS_GROUPSTIMESHEET = 21, // فرم ثبت گروه کارکرد ساعتی
    TS_ASSIGNPRSTOPRJ = 22, // فرم تخصیص پرسنل به پروژه

    // Fnv start}  -1:Undefined enum
    FNV_NONE                      = -1, // تعریف نشده..
    /// <summary>
    /// The FNV group runs -1 to 13. It repeats merchandise and serial screens from SPF and INF
    /// under its own smaller numbers.
    /// </summary>
    FNV_UNIT                      = 0, // فرم واحدهای درون سازمانی..
    FNV_MERCHANDISE               = 1, // فرم کالای فروشگاه..
    FNV_CUSTOMER                  = 2, // فرم اطلاعات مشتری..
    FNV_MERCH_GROUP               = 3, // فرم گروه بندی کالا..
    FNV_MERCHLIST                 = 4, // گروه بندی دلخواه کالاها
    FNV_RELATED_MERCHANDISE_DLG   = 5, // فرم کالاهای جایگزین
    FNV_MERCH_ARTICLE_SERIALS               = 6, // گروه بندی سری ساخت فواصل به همراه تاریخ مهلت تضمین
    FNV_MERCH_ARTICLE_SERIALS_REPORT        = 7, //گزارش سری ساخت های کالا
    FNV_MERCH_ARTICLE_SERIALS_MERCH_REPORT  = 8, //گزارش گروه بندی سری ساخت کالا
    FNV_MERCH_SERIAL_BEHAVIOR     = 9, // پیکربندی رفتار کالای سریالی
    /// <summary>
    /// FNV_SERIAL12 to FNV_INIT_SERIAL12 take 10 to 13. There is no FNV counterpart for the serial
    /// report or stop-time screens, so the group ends at 13.
    /// </summary>
    FNV_SERIAL12         = 10, // فرم سری ساخت کالا...
    FNV_SEL_SERIAL12     = 11, // فرم انتخاب سری ساخت کالا...
    FNV_SEL_SERIAL12_LIST= 12, // فرم لیست انتخاب سری ساخت کالا...
    FNV_INIT_SERIAL12    = 13, // فرم سری ساخت اولیه کالا...
    // Fnv end}

    // Fom start{  -1:Undefined enum
    FOM_NONE                      = -1, // تعریف نشده..
    /// <summary>
    /// The FOM group runs -1 to 71 without placeholders, and new entries continue from 72.
    /// </summary>
    FOM_BUYERS                    = 0, // فرم خریداران..
    FOM_INSURANCECOS              = 1, // فرم شرکتهای بیمه..
    FOM_SHIPPINGCOS               = 2, // فرم سازمانهای حمل و نقل (خطوط کشتیرانی)..
    FOM_CUSTOMRELEASERS           = 3, // فرم ترخیص کنندگان..
    FOM_REPCUSTRELINV             = 4, // گزارش ترکیبی - ترخیصات داد و ستد شده در ایران با فاکتورهای فروش..
    FOM_COUNTRIES                 = 5, // فرم جدول کشورهای حمل و نقل..
    FOM_STATIONS                  = 6, // فرم جدول ایستگاه های حمل و نقل..
    FOM_REPIOISTATIONS            = 7, // فرم گزارش جابجائیهای کالاهای خارجی..
    FOM_PATHS                     = 8, // فرم جدول خطوط حمل و نقل..
    FOM_PATHSTATIONS              = 9, // فرم جدول ایستگاههای خطوط حمل و نقل..
    FOM_CONTAINERTYPES            = 10, // فرم جدول نوع کانتینر..
    FOM_STUFFINGS                 = 11, // فرم جدول نحوه چیدمان محموله در کانتینر..
    FOM_FREIGHTPRICELISTS         = 12, // فرم جدول لیست قیمت حمل و بیمه..
    FOM_FREIGHTS                  = 13, // فرم جدول حمل و بیمه..
    FOM_PRICELISTS                = 14, // فرم جدول لیست قیمت های یک مسیر..
    FOM_PRICES                    = 15, // فرم جدول قیمت های یک مسیر در لیست قیمت های مربوطه..
    FOM_DOCUMENTTYPES             = 16, // نوع سند
    FOM_DOCUMENTOPERATIONS        = 17, // اقدامات سند
    FOM_DOCACTIONACCESS           = 18, // دسترسی تغییر وضعیت سند توسط کاربران
    FOM_DOCOPPOSCONFIG            = 19, // تغییر عملیات سند
    FOM_FORMSTATUSBOOK            = 20, // واقعه های فرم
    FOM_DRIVERS                   = 21, // فرم رانندگان..
    FOM_VEHICLES                  = 22, // فرم وسایل نقلیه..
    FOM_FORMOPERATIONS            = 23, // عملیات های فرم..
    FOM_PROFORMA                  = 24, // فرم پرونده تجاری..
    FOM_SELPROFORMA               = 25, // فرم انتخاب پرونده تجاری..
    FOM_SELPROFORMAPAYMENT        = 26, // فرم ثبت پرونده تجاری در پرداخت فاکتور فروش..
    FOM_PFBILLOFLADINGS           = 27, // فرم مشاهده بارنامه های تسویه شده با پرونده تجاری..
    FOM_PFPAYMENTS                = 28, // فرم مشاهده پرداخت های تسویه شده با پرونده تجاری..
    FOM_PFINSURANCE               = 29, // فرم ثبت اطلاعات بیمه در پرونده تجاری..
    FOM_PFCOSTS                   = 30, // فرم ثبت هزینه های گمرکی..
    FOM_PFRETURN                  = 31, // فرم پرونده تجاری در بازگشت فاکتور فروش یا بارنامه..
    FOM_PFINVOICESREM             = 32, // گزارش اختلاف ارزش فاکتور فروش با مبالغ ثبت شده در بارنامه در پرونده تجاری..
    FOM_PFTTLPRICE                = 33, // فرم قیمت نهایی وارد شده از گمرک در پرونده تجاری..
    FOM_PFLCPAYMENTS              = 34, // فرم مشاهده پرداخت های حواله ای تسویه شده با پرونده تجاری..
    FOM_PFPFMERCHTRACK            = 35, // گزارش تتبع کالا در پرونده تجاری..
    FOM_PFREMAININGS              = 36, // فرم قبوض واگذاری در پرونده تجاری..
    FOM_BILLOFLADING              = 37, // فرم بارنامه
    FOM_BL_MERCH_CONTAINERS       = 38, // فرم ثبت بارنامه کالا - کانتینر..
    FOM_SELBL                     = 39, // فرم انتخاب بارنامه..
    FOM_INSERTBLARTICLE           = 40, // فرم ثبت بارنامه به عنوان مرجع ارسال در گزارش سازی حمل بار..
    FOM_BL_MOVEMENTS              = 41, // فرم ثبت سیر حرکتی بارنامه..
    FOM_BLCONTAINERS              = 42, // فرم کانتینر های بارنامه..
    FOM_REPONGOINGBLS             = 43, // گزارش وضعیت حرکت بارنامه ها..
    FOM_INVOICE                   = 44, // فرم فاکتور فروش
    FOM_SELINVOICE                = 45, // فرم انتخاب فاکتور فروش..
    FOM_INV_CLEARANCE             = 46, // فرم ترخیص داد و ستد فاکتور فروش..
    FOM_INV_CLEARANCEDETAILS      = 47, // فرم جزئیات ترخیص داد و ستد فاکتور فروش..
    FOM_CONTAINER                 = 48, // فرم کانتینر..
    FOM_INSERTCNARTICLE           = 49, // فرم ثبت کالا فنی کانتینر به عنوان مرجع فروش در گزارش فروش و خرید..
    FOM_BOXES                     = 50, // فرم بارنامه هایی که به عنوان کانتینر تخلیه می شوند..
    FOM_REPONGOINGCNS             = 51, // گزارش وضعیت کانتینر به تفکیک بارنامه..
    FOM_LCPAYMENT                 = 52, // فرم پرداخت اعتبار اسنادی..
    FOM_SELLC                     = 53, // فرم انتخاب اعتبار اسنادی..
    FOM_LCEXTENSIONS              = 54, // فرم تمدید اعتبارات اسنادی..
    FOM_TTPAYMENT                 = 55, // فرم سند پرداخت حواله ای..
    FOM_OAPAYMENT                 = 56, // فرم سند پرداخت جاری مشتری..
    FOM_PF_SHEET                  = 57, // کاربرگ کد در گمرک..
    FOM_PFSHAERRORS               = 58, // لیست کالاهای ناقص ثبت شده در کد در گمرک..
    FOM_PFSHEETERRORS             = 59, // لیست خطاهای مربوط به پلاک های کالای کد در گمرک..
    FOM_BOOK                      = 60, // فرم گزارشهای تجارت بین الملل روی دفترها..
    FOM_REPSCM                    = 61, // فرم گزارش پیمایش زنجیره تامین بین المللی..
    FOM_REPSHIPPINGSTATUS         = 62, // گزارش وضعیت حمل و نقل..
    FOM_REPDUEDATES               = 63, // فرم گزارش سررسیدهای بستانکاری مشتریان خارجی..
    FOM_REPINVOICEDUEDATES        = 64, // فرم گزارش سررسیدهای بدهکاری مشتریان خارجی..
    FOM_REPOADATES                = 65, // فرم گزارش سررسیدهای پرداخت جاری مشتریان خارجی..
    FOM_REPEXPRINGLCS             = 66, // فرم گزارش سررسیدهای اعتبارات اسنادی منقضی در مدت زمان مشخص..
    FOM_REPCNMERCHES              = 67,   // گزارش کانتینر قالب کالای داخل جدول کالا
    FOM_BLREMAININGS = 68, // گزارش مانده کالاهای بارنامه در بنادر
    FOM_REPEXPIRINGPFS = 69, // فرم گزارش پرونده های تجاری در حال انقضاء
    FOM_REPEXPIRINGPFINSURANCES = 70, // فرم گزارش مراحل بیمه پرون تجاری در حال انقضاء
    /// <summary>
    /// FOM_REPEXPIRINGBILLOFLADINGS = 71 is the last member of the enum. It does not bound the
    /// type: the largest value overall is SPF_TEMPORARY_CREDIT_REPORT = 163.
    /// </summary>
    FOM_REPEXPIRINGBILLOFLADINGS = 71, // گزارش حوالههای در بنادر مونده منقضی شده
    AccessLevel = AF_GROUPMGR, // host's access-rights (group rights) form, opened by 002 AdministrateForm
    AccDiagramsMng = AF_DIAGRAM, // accounting diagrams management (008 chart config forms)
    UserReportsMng = AF_URUSERREPORTS, // user reports management (008 chart config form)
    UserReportsRun = AF_URRUNUSERREPORTS, // run user reports (008 chart config form)
    Nothing = BI_FRATIODEFINITIONS, // ratio definitions, opened by 008 XRatioConfig
    // Fom end}
}
}
