/*
 * Gives fixed numeric offsets and identifiers symbolic names, plus a small set of protocol kinds.
 * EnumOffset mixes two schemes. Below 0x1000 the values are byte offsets grouped into blocks such
 * as GPRS, main settings, SMS and OBD. From 0x2000 up they are 16-bit identifiers whose high
 * digits mark a group: 0x28xx GPRS, 0x30xx system, 0x31xx geofences, 0x40xx events, 0x50xx
 * vehicle, 0x60xx, 0x70xx SMS tracking, 0xE0xx variables and 0xF000/0xFFFF. EnumGTVTOffset holds a
 * separate set of offsets, all below 0x600. Several members take their value implicitly from the
 * member above them, so in those runs the order of declaration fixes the numbers.
 */
using System;

namespace GPSLog.SerialPort
{
    #region MT90T1地址表
    /// <summary>
    /// The source order is not numeric order: EEP2_SYS_USART_CONFIG (0x6007) sits among the 0x30xx
    /// entries, and EEP2_SYSTEM_EVENT_STILL (0x4029) comes after INSTALL (0x4050). Find a member by
    /// its value, not by where it is declared. Every value lies in 0x0000–0xFFFF.
    /// </summary>
    public enum EnumOffset
    {
        /* - - - - -暂定 - - - -  */
        OFFSET_DEVICE_IMEI = 0x67,


        /* - - - - - MT90GEO minidisk1 - - 262部分 - -  */
        OFFSET_GPRS = 0x000,           // 共占用200字节[0x000 - 0x0FF] 
        /// <summary>
        /// Worked values: OFFSET_GEOFENCE is 0x100, OFFSET_AUTH is 384 = 0x180,
        /// OFFSET_LISTENING_PHONE_PART is 0x200, OFFSET_DISTANCE_PHONE_PART is 512 + 96 = 0x260,
        /// and OFFSET_MAIN is 512 + 128 = 0x280.
        /// </summary>
        OFFSET_GEOFENCE = 0x000 + 256,           // 共占用50字节[0x100 - 0x15F] 
        OFFSET_AUTH = 0x000 + 384,           // 共占用30字节[0x160 - 0x17F] 
        OFFSET_LISTENING_PHONE_PART = 0x000 + 512,
        OFFSET_DISTANCE_PHONE_PART = 0x000 + 512 + 96,
        /// <summary>
        /// Every main parameter below is OFFSET_MAIN plus a constant, so changing this value moves
        /// all of them. They land at 0x28C, 0x2AD, 0x2B8–0x2BA, 0x2BD, 0x2C0, 0x2C2 and 0x2D9, all
        /// below OFFSET_SMS at 0x300.
        /// </summary>
        OFFSET_MAIN = 0x000 + 512 + 128,

        //主要参数
        OFFSET_DISTANCE_INTERVAL = OFFSET_MAIN + 0x00C,    //间隔距离(预留1字节,实际使用2字节)
        /// <summary>
        /// 0x2BD comes after OFFSET_EEP_VER (0x2BA) in the address space, although it is declared
        /// before it.
        /// </summary>
        OFFSET_EXT_SETTINGS = OFFSET_MAIN + 0x3D,     //system_ext_settings改成系统保留

        OFFSET_IGNITION_CHECK = OFFSET_MAIN + 0x38,
        OFFSET_PACKAGE = OFFSET_MAIN + 0x39,
        OFFSET_EEP_VER = OFFSET_MAIN + 0x3a,
        OFFSET_GPRS_EVENT_RELIABLE_EN = OFFSET_MAIN + 0x2D,//紧急事件可靠传输使能
        /// <summary>
        /// The two roaming intervals sit at 0x2C0 and 0x2C2, exactly two bytes apart.
        /// </summary>
        GPRS_INT_ROAMING = OFFSET_MAIN + 0x40,           //漫游时报告间隔,预留2bytes
        GPRS_INT_ROAMING_ACC_OFF = OFFSET_MAIN + 0x42,           //漫游acc off时报告间隔,预留2bytes
        OFFSET_INPUTRIGGERMODEL = OFFSET_MAIN + 0x59,

        //报警设置区
        OFFSET_SMS = 0x300,           // 从768开始计为AD0
        /// <summary>
        /// 0x310 is 16 bytes past OFFSET_SMS (0x300). OFFSET_GPRS_AUTH follows at 0x330.
        /// </summary>
        OFFSET_SMS_TIME_NO = 0x310,

        //报警短信内容
        OFFSET_SMSSTRING_PART1 = 0x340,    // 从832开始计为AD1
        OFFSET_SMSSTRING_PART2 = 0x0400,
        OFFSET_SMSSTRING_PART3 = 0x0500,
        /// <summary>
        /// Parts 1–3 are 0x340, 0x400 and 0x500. Part 4 starts 0x150 bytes after part 3, a wider
        /// step than the 0x100 between parts 2 and 3.
        /// </summary>
        OFFSET_SMSSTRING_PART4 = 0x0650,
        //GPRS授权
        OFFSET_GPRS_AUTH = 0x330,

        //下图授权
        OFFSET_PHOTO_AUTH = 0x750,

        //报警短信Unicode后7个报警
        OFFSET_SMSUNICODESTRING_PART1 = 0x0750 + 16,
        /// <summary>
        /// Part 1 is 0x760, 16 bytes past OFFSET_PHOTO_AUTH (0x750). The later parts step by 0x100
        /// up to 0xA00.
        /// </summary>
        OFFSET_SMSUNICODESTRING_PART2 = 0x0800,
        OFFSET_SMSUNICODESTRING_PART3 = 0x0900,
        OFFSET_SMSUNICODESTRING_PART4 = 0x0A00,

        /* - - - - - MT90GEO minidisk2 - - 264部分 - -  */
        OFFSET_TRACKERNAME = 0xAFF + 0xA,      //预留
        /// <summary>
        /// 0x1000 lies past OFFSET_TRACKERNAME (0xAFF + 0xA = 0xB09). The OBD sub-offsets resolve
        /// to 0x1020, 0x1030 and 0x10B0, with strings at 0x1200 and 0x13E0.
        /// </summary>
        OFFSET_OBD = 0x1000,          // 共占用成就点开始
        OFFSET_OBD_GPRS_AUTH = 0x1000 + 0x20,
        OFFSET_OBD_SMS_AUTH = 0x1000 + 0x30,
        OFFSET_OBD_BUZZER_AUTH = 0x1000 + 0xB0,
        OFFSET_OBD_STRING = 0x1200,
        OFFSET_OBD_CN_STRING = 0x13E0,

        /* - - - - - OFFSET 请求 - -  */
        OFFSET_READ_EEP2ALLID = 0x2000,
        /// <summary>
        /// The two request values are adjacent, 0x2000 and 0x2001.
        /// </summary>
        OFFSET_READ_EEP2IDLIST = 0x2000 + 1,

        /* =================东软平台================ */
        /* - - - - - EEP2 GPRS参数保存区 - - 266部分 - -  */
        EEP2_GPRS_LINK_MODE = 0x2800,
        /// <summary>
        /// The GPRS identifiers run consecutively from 0x2800 to 0x280E, each written explicitly as
        /// base plus index.
        /// </summary>
        EEP2_GPRS_APN = 0x2800 + 1,
        EEP2_GPRS_APN_USER_NAME = 0x2800 + 2,
        EEP2_GPRS_APN_USER_PASSWORD = 0x2800 + 3,
        EEP2_GPRS_INTERVAL_ON_ENGINE = 0x2800 + 4,
        EEP2_GPRS_INTERVAL_OFF_ENGINE = 0x2800 + 5,

        EEP2_GPRS_SERVER_DNS = 0x2800 + 6,
        EEP2_GPRS_SERVER_IP1 = 0x2800 + 7,
        EEP2_GPRS_SERVER_PORT1 = 0x2800 + 8,
        EEP2_GPRS_SERVER_IP2 = 0x2800 + 9,
        EEP2_GPRS_SERVER_PORT2 = 0x2800 + 0xA,
        EEP2_GPRS_TIMEZONE = 0x2800 + 0xB,
        EEP2_GPRS_EVENT_RELIABLE_EN = 0x2800 + 0xC,  //紧急事件重传使能
        EEP2_GPRS_INTERVAL_ON_ENGINE_ROAMING = 0x2800 + 0xD,//漫游acc on发送时间间隔
        EEP2_GPRS_INTERVAL_OFF_ENGINE_ROAMING = 0x2800 + 0xE,//漫游acc off发送时间间隔

        /* - - - - - EEP2 系统参数设置区 - - 267部分 - -  */
        EEP2_TRACKER_IMEI = 0x3000,
        /// <summary>
        /// System identifiers are 0x3000 plus a decimal index. For example, +35 gives 0x3023 for
        /// EEP2_GSM_OWN_NUMBER.
        /// </summary>
        EEP2_SYS_SERIAL_NO = 0x3000 + 1,
        EEP2_SYS_DEVICE_NAME = 0x3000 + 2,
        EEP2_DISTANCE_REPORT = 0x3000 + 3,          //0x3003距离上报
        EEP2_DIRECTION_REPORT = 0x3000 + 4,         //0x3004方向增量
        EEP2_OVER_SPEED = 0x3000 + 5,               //0x3005超速报警
        EEP2_EXT_DC_LOW_WARNING = 0x3000 + 6,       //0x3006
        EEP2_HEART_BEAT_INTERVAL = 0x3000 + 7,      //0x3007
        EEP2_GPS_LOG_SECOND = 0x3000 + 8,           //0x3008
        EEP2_VIBRATE_SENSITIVITY_SLEEP = 0x3000 + 9,
        EEP2_VIBRATE_SENSITIVITY_nSLEEP = 0x3000 + 10,
        EEP2_VIBRATE_SENSITIVITY_TOW_SEC = 0x3000 + 11,
        EEP2_GPS_ON_TIME = 0x3000 + 12,             //GPS
        EEP2_GPS_OFF_TIME = 0x3000 + 13,
        EEP2_BATT_LOW_WARNING = 0x3000 + 14,
        EEP2_SYS_SLEEP_GPS_MODE = 0x3000 + 15,
        EEP2_SYS_SLEEP_MODE = 0x3000 + 16,
        EEP2_LED_OFF_WORKING = 0x3000 + 17,
        EEP2_BZ_OFF_INCOMING = 0x3000 + 18,
        EEP2_SYS_DISARM = 0x3000 + 19,
        EEP2_GPS_INFO_PROCESS_MODE = 0x3000 + 20,
        EEP2_SYS_GSM_BAND = 0x3000 + 21,
        EEP2_LSI35_SHAKE_WAKEUP_EN = 0x3000 + 22,
        EEP2_TRACKER_USER_PASSWORD = 0x3000 + 23,
        EEP2_SMS_TRACK_NO = 0x3000 + 24,               //预留区，7位号码+1位有效性标志   
        EEP2_SMS_TRACK_INTERVAL_TIME = 0x3000 + 25,    //预留区，预留3位
        EEP2_SYS_WORK_MODE = 0x3000 + 26,
        EEP2_SYS_WORK_TIME = 0x3000 + 27,
        EEP2_SMS_INFO_FORMAT = 0x3000 + 28,
        EEP2_SYS_MACHINE_CODE = 0x3000 + 29,
        EEP2_SYS_LANGUAGE_CODE = 0x3000 + 30,       //语言选择(预留1位 + 3位有效)
        EEP2_SYS_APP_VER = 0x3000 + 31,
        EEP2_SYS_BOOT_VER = 0x3000 + 32,
        EEP2_MCU_TX_RX_BUFFER = 0x3000 + 33,
        EEP2_MCU_TX_RX_BPS = 0x3000 + 34,
        EEP2_GSM_OWN_NUMBER = 0x3000 + 35,
        /// <summary>
        /// 0x3024 is the last of the consecutive run. The next member jumps to 0x3030 (+48),
        /// leaving 0x3025–0x302F unassigned here.
        /// </summary>
        EEP2_GSM_SIM_ICCID = 0x3000 + 36,

        EEP2_VKEY_GPS_LOG_DIS = 0x3000 + 48,
        EEP2_VKEY_GPRS_DIS = 0x3000 + 49,

        EEP2_SYS_AGPS_ON = 0x3000 + 52,

        EEP2_SYS_MAX_MULTLIST = 0x3000 + 55,    //收集列表数，避免移动基站过多

        /// <summary>
        /// 0x3000 + 57 = 0x3039.
        /// </summary>
        EEP2_SYS_GPS_FILTERS = 0x3000 + 57,  //filter a range

        /// <summary>
        /// Implicit, so it takes 0x3039 + 1 = 0x303A. Changing EEP2_SYS_GPS_FILTERS or inserting a
        /// member between them moves this value.
        /// </summary>
        EEP2_SYS_OUT_SET,                // EEP2_SYS_OUT_SET存放5路输出的配置参数 2  f

        /// <summary>
        /// 0x3000 + 61 = 0x303D, which leaves 0x303B and 0x303C unassigned.
        /// </summary>
        EEP2_SYS_GPRS_AND_GPSLOG_SPACE_ALLOCATION = 0x3000 + 61,   //GSM和GPRS数据存储空间自动调剂标志 1 

        /// <summary>
        /// Although declared here, 0x6007 belongs with the 0x60xx group further down, between
        /// EEP2_SET_EXT_DEVICE_TYPE (0x6006) and EEP2_SYS_LLS_SET (0x6009).
        /// </summary>
        EEP2_SYS_USART_CONFIG = 0x6007,

        /* - - - - - EEP2 地理围栏参数区 - - 267部分 - -  */
        EEP2_GEO_FENCE_01 = 0x3100,//地理围栏1
        /// <summary>
        /// Fences 01–08 run consecutively from 0x3100 to 0x3107.
        /// </summary>
        EEP2_GEO_FENCE_02 = 0x3101,
        EEP2_GEO_FENCE_03 = 0x3102,
        EEP2_GEO_FENCE_04 = 0x3103,
        EEP2_GEO_FENCE_05 = 0x3104,
        EEP2_GEO_FENCE_06 = 0x3105,
        EEP2_GEO_FENCE_07 = 0x3106,
        EEP2_GEO_FENCE_08 = 0x3107,

        EEP2_GEO_FENCE_99 = 0x3163,

        /* - - - - - EEP2 系统事件参数区 - - 267部分 - -  */
        EEP2_SYSTEM_EVENT_DEFAULT = 0x4000, //用于恢复默认模式
        /// <summary>
        /// From here each member without an initializer is the previous value plus one, which
        /// matches the trailing hex comments. Inserting a member shifts every later value up to the
        /// next explicit initializer.
        /// </summary>
        EEP2_SYSTEM_EVENT_IN1_H,            //0x4001
        EEP2_SYSTEM_EVENT_IN2_H,            //0x4002
        EEP2_SYSTEM_EVENT_IN3_H,            //0x4003
        EEP2_SYSTEM_EVENT_IN4_H,            //0x4004
        EEP2_SYSTEM_EVENT_IN5_H,            //0x4005
        EEP2_SYSTEM_EVENT_IN6_H,            //0x4006
        EEP2_SYSTEM_EVENT_IN7_H,            //0x4007
        EEP2_SYSTEM_EVENT_IN8_H,            //0x4008

        EEP2_SYSTEM_EVENT_IN1_L,            //0x4009
        EEP2_SYSTEM_EVENT_IN2_L,            //0x400A
        EEP2_SYSTEM_EVENT_IN3_L,            //0x400B
        EEP2_SYSTEM_EVENT_IN4_L,            //0x400C
        EEP2_SYSTEM_EVENT_IN5_L,            //0x400D
        EEP2_SYSTEM_EVENT_IN6_L,            //0x400E
        EEP2_SYSTEM_EVENT_IN7_L,            //0x400F
        EEP2_SYSTEM_EVENT_IN8_L,            //0x4010
        EEP2_SYSTEM_EVENT_LOW_BATT,         //0x4011
        EEP2_SYSTEM_EVENT_LOW_EXT_POWER,    //0x4012
        EEP2_SYSTEM_EVENT_OVER_SPEED,       //0x4013
        EEP2_SYSTEM_EVENT_ENTER_GEO,        //0x4014

        EEP2_SYSTEM_EVENT_EXIT_GEO,         //0x4015
        EEP2_SYSTEM_EVENT_POWER_ON_EXT,     //0x4016
        EEP2_SYSTEM_EVENT_POWER_OFF_EXT,    //0x4017
        EEP2_SYSTEM_EVENT_GPS_NO_FIX,       //0x4018
        EEP2_SYSTEM_EVENT_GPS_FIX,          //0x4019
        EEP2_SYSTEM_EVENT_ENTER_SLEEP,      //0x401A
        EEP2_SYSTEM_EVENT_EXIT_SLEEP,       //0x401B
        EEP2_SYSTEM_EVENT_ANTENNA_CUT,      //0x401C
        EEP2_SYSTEM_EVENT_REBOOT,           //0x401D

        EEP2_SYSTEM_EVENT_IMPACT,           //0x401E
        EEP2_SYSTEM_EVENT_HEARTBEAT_REPORT, //0x401F 无条件报告
        EEP2_SYSTEM_EVENT_HEADING_CHANGE,   //0x4020 方向改变
        EEP2_SYSTEM_EVENT_DISTANCE_TRACK,   //0x4021 距离跟踪
        EEP2_SYSTEM_EVENT_CURRENT_LOCATION, //0X4022 当前点上传
        EEP2_SYSTEM_EVENT_TIME_TRACK,       //0X4023 时间跟踪
        EEP2_SYSTEM_EVENT_TOW_CAR,          //0X4024 拖车
        EEP2_SYSTEM_EVENT_RFID,             //0X4025 按键识别卡或者加油卡
        /// <summary>
        /// Continuing the run, GET_ADDR is 0x4026, PIC_NAME is 0x4027 and POWER_OFF is 0x4028.
        /// </summary>
        EEP2_SYSTEM_EVENT_GET_ADDR,         //获取地址
        EEP2_SYSTEM_EVENT_PIC_NAME,         //上传图片文件名
        EEP2_SYSTEM_EVENT_POWER_OFF,        //开始切换蓄电池供电
        /*预留*/
        EEP2_SYSTEM_EVENT_INSTALL = 0X4050,           //安装开始工作
        EEP2_SYSTEM_EVENT_DROP_OFF = 0X4051,          //卸载结束工作
        EEP2_SYSTEM_EVENT_STILL = 0X4029,   //0X4029 静止

        EEP2_SYSTEM_EVENT_MOVE,             //0X402A 移动

        EEP2_SYSTEM_EVENT_STOP_TIMEOUT,     //0X402B 停车超时
        EEP2_SYSTEM_EVENT_GSM_JAMMED,       //0X402C GSM信号屏蔽


        /// <summary>
        /// This explicit 0x402D equals what the implicit run would give after GSM_JAMMED (0x402C).
        /// </summary>
        EEP2_SYSTEM_EVENT_SUDDEN_DECELERATION = 0x402D,

        EEP2_SYSTEM_EVENT_Custom2 = 0x402E,

        EEP2_SYSTEM_EVENT_DRIVER_FATIGUE = 0x402F,
        EEP2_SYSTEM_EVENT_TOTAL_DRIVING_10H = 0x4030,

        EEP2_SYSTEM_EVENT_SPEEDING_30S = 0x4031,

        EEP2_SYSTEM_EVENT_HIGH_TEMPERATURE = 0x4032,
        EEP2_SYSTEM_EVENT_LOW_TEMPERATURE = 0x4033,

        EEP2_SYSTEM_EVENT_HIGH_FUEL = 0x4034,
        EEP2_SYSTEM_EVENT_LOW_FUEL = 0x4035,
        /// <summary>
        /// Implicit from LOW_FUEL (0x4035): STEALING_FUEL is 0x4036, METHANE_SUPERSCALAR 0x4037,
        /// ARMED 0x4038, DISARM 0x4039 and CAR_THEFT_SNATCHING 0x403A.
        /// </summary>
        EEP2_SYSTEM_EVENT_STEALING_FUEL,
        EEP2_SYSTEM_EVENT_METHANE_SUPERSCALAR,

        EEP2_SYSTEM_EVENT_ARMED,
        EEP2_SYSTEM_EVENT_DISARM,

        EEP2_SYSTEM_EVENT_CAR_THEFT_SNATCHING,

        /// <summary>
        /// RES59 is 0x403B, and 0x3B is 59. The numeric suffixes match the offset from 0x4000
        /// through RES64 at 0x4040, with GSM_NO_JAMMING taking 0x403F. Reordering these entries
        /// breaks that correspondence.
        /// </summary>
        EEP2_SYSTEM_EVENT_RES59,
        EEP2_SYSTEM_EVENT_RES60,
        EEP2_SYSTEM_EVENT_RES61,
        EEP2_SYSTEM_EVENT_RES62,
        EEP2_SYSTEM_EVENT_GSM_NO_JAMMING,
        EEP2_SYSTEM_EVENT_RES64,
        /// <summary>
        /// IN1_CALL to IN5_CALL are 0x4041–0x4045. The ring entries follow, ending with
        /// CALL_TOUCH_ON_GPRS at 0x404A.
        /// </summary>
        EEP2_SYSTEM_EVENT_IN1_CALL,
        EEP2_SYSTEM_EVENT_IN2_CALL,
        EEP2_SYSTEM_EVENT_IN3_CALL,
        EEP2_SYSTEM_EVENT_IN4_CALL,
        EEP2_SYSTEM_EVENT_IN5_CALL,
        EEP2_SYSTEM_EVENT_REFUSE_ANSWER_RING,
        EEP2_SYSTEM_EVENT_RING_REP_SMS,
        EEP2_SYSTEM_EVENT_AUTO_ANSWER_RING,
        EEP2_SYSTEM_EVENT_MONITOR_RING,
        EEP2_SYSTEM_EVENT_CALL_TOUCH_ON_GPRS,

        /// <summary>
        /// The explicit 0x404F leaves 0x404B–0x404E unassigned. INSTALL and DROP_OFF sit just above
        /// it at 0x4050 and 0x4051.
        /// </summary>
        EEP2_SYSTEM_EVENT_FALL = 0x404F,
        /// <summary>
        /// A new run starts at 0x4081 and continues implicitly through STOP at 0x4093.
        /// </summary>
        EEP2_SYSTEM_EVENT_SPEED_DOWN = 0x4081,
        EEP2_SYSTEM_EVENT_SPEED_UP = 0x4082,
        EEP2_SYSTEM_EVENT_ENGINE_RPM_OVER = 0x4083,
        EEP2_SYSTEM_EVENT_EXIT_ENGINE_RPM_OVER,
        EEP2_SYSTEM_EVENT_STOP_IGNIT_NOT_OFF,
        EEP2_SYSTEM_EVENT_EXIT_STOP_IGNIT_NOT_OFF,
        EEP2_SYSTEM_EVENT_TIED_DRIVING,
        EEP2_SYSTEM_EVENT_EXIT_TIED_DRIVING,
        EEP2_SYSTEM_EVENT_ENGINE_TEMP_OVER,
        EEP2_SYSTEM_EVENT_EXIT_OVER_SPEED,
        EEP2_SYSTEM_EVENT_MAINTAIN,
        EEP2_SYSTEM_EVENT_FAULT_CODE,
        EEP2_SYSTEM_EVENT_STATUS_Error,
        EEP2_SYSTEM_EVENT_HEALTH_CHECK,
        EEP2_SYSTEM_EVENT_FUEL_LOW,
        EEP2_SYSTEM_EVENT_IGNITION_ON,
        EEP2_SYSTEM_EVENT_IGNITION_OFF,
        EEP2_SYSTEM_EVENT_START,
        EEP2_SYSTEM_EVENT_STOP,
        /// <summary>
        /// ALL_MAX resolves to 0x4094, one past STOP. Any event added before it in this run raises
        /// its value.
        /// </summary>
        EEP2_SYSTEM_EVENT_ALL_MAX,








        /* - - - 症状点保存整车参数区 - - 267部分 - - - */
        EEP2_MOVE_CHECK_IGNITION = 0x5000,
        /// <summary>
        /// Vehicle parameters are written explicitly and run consecutively from 0x5000 to 0x5037.
        /// </summary>
        EEP2_CHECK_IGNITION_EN = 0x5001,
        EEP2_SET_CAR_PARA = 0x5002,
        EEP2_CAR_VIN_NO = 0x5003,
        EEP2_CAR_LABLE = 0x5004,
        EEP2_CAR_DRIVER_NAME = 0x5005,
        EEP2_CAR_DRIVING_LICENSE_NO = 0x5006,
        EEP2_CAR_TIRE_DRIVE_TIME = 0x5007,
        EEP2_CAR_TIRE_REST_TIME = 0x5008,
        EEP2_CAR_MAINTIAN_LEN = 0x5009,
        EEP2_CAR_MAINTIAN_TIME = 0x500A,
        EEP2_CAR_BUT_TIME = 0x500B,

        /// <summary>
        /// 0x500C is a separate identifier from EEP2_CAR_VIN_NO (0x5003).
        /// </summary>
        EEP2_CAR_VIN = 0x500C, //VIN码,17位

        EEP2_CAR_Type = 0x500D,  //车型

        EEP2_CAR_Inspect_Enable = 0x500E,  //注意  车速检测使能

        EEP2_CAR_Speed_Down = 0x500F,  //急减速

        EEP2_CAR_Speed_Up = 0x5010,  //急加速

        EEP2_CAR_Engine_Over_Speed = 0x5011, //转速报警门限

        EEP2_CAR_Engine_Over_Temp = 0x5012, //水温报警门限

        EEP2_CAR_Stop_Ignit_On_TM = 0x5013, //停车小时数

        EEP2_CAR_Engine_Load_Hi = 0x5014, //发动机负荷上门限
        EEP2_CAR_Engine_Load_Low = 0x5015, //发动机负荷下门限

        EEP2_CAR_Engine_Temp_Hi = 0x5016,  //发动机冷却水温度上门限
        EEP2_CAR_Engine_Temp_Low = 0x5017,  //发动机冷却水温度下门限

        EEP2_CAR_Short_Trim_1_Hi = 0x5018,   //短程燃电修正上门限
        EEP2_CAR_Short_Trim_1_Low = 0x5019,   //短程燃电修正下门限

        EEP2_CAR_Long_Trim_1_Hi = 0x501A,   //长程燃电修正上门限
        EEP2_CAR_Long_Trim_1_Low = 0x501B,   //长程燃电修正下门限

        EEP2_CAR_Short_Trim_2_Hi = 0x501C,   //短程B燃电修正上门限
        EEP2_CAR_Short_Trim_2_Low = 0x501D,   //短程B燃电修正下门限

        EEP2_CAR_Long_Trim_2_Hi = 0x501E,   //长程B燃电修正上门限
        EEP2_CAR_Long_Trim_2_Low = 0x501F,   //长程B燃电修正下门限

        EEP2_CAR_Fuel_Pressure_Hi = 0x5020,  //燃料系统(油箱)压力(表压)上门限
        EEP2_CAR_Fuel_Pressure_Low = 0x5021,  //燃料系统(油箱)压力(表压)下门限

        EEP2_CAR_Intake_Pressure_Hi = 0x5022, //进气歧管绝对压力(表压)传感器上门限
        EEP2_CAR_Intake_Pressure_Low = 0x5023, //进气歧管绝对压力(表压)传感器下门限

        EEP2_CAR_Engine_RPM_Hi = 0x5024,   //发动机转速上门限
        EEP2_CAR_Engine_RPM_Low = 0x5025,   //发动机转速下门限

        EEP2_CAR_Ignition_Advance_Hi = 0x5026, //点火提前角上门限
        EEP2_CAR_Ignition_Advance_Low = 0x5027, //点火提前角下门限

        EEP2_CAR_Intake_Temp_Hi = 0x5028,   //进气温度上门限
        EEP2_CAR_Intake_Temp_Low = 0x5029,   //进气温度下门限

        EEP2_CAR_Air_Flow_Rate_Hi = 0x502A, //空气流量上门限
        EEP2_CAR_Air_Flow_Rate_Low = 0x502B, //空气流量下门限

        EEP2_CAR_Absolute_Position_Hi = 0x502C, //节气门绝对位置上门限
        EEP2_CAR_Absolute_Position_Low = 0x502D, //节气门绝对位置下门限

        EEP2_CAR_Fuel_Level_Hi = 0x502E,  //燃油液位上门限
        EEP2_CAR_Fuel_Level_Low = 0x502F,  //燃油液位下门限

        EEP2_CAR_Vapor_Pressure_Hi = 0x5030, //燃油蒸发脉压力上门限
        EEP2_CAR_Vapor_Pressure_Low = 0x5031, //燃油蒸发脉压力下门限

        EEP2_CAR_Barometric_Pressure_Hi = 0x5032, //海拔大气压力上门限
        EEP2_CAR_Barometric_Pressure_Low = 0x5033, //海拔大气压力下门限

        EEP2_CAR_Control_voltage_Hi = 0x5034,  //控制模块电压上门限
        EEP2_CAR_Control_voltage_Low = 0x5035,  //控制模块电压下门限
        /// <summary>
        /// 0x5036 is distinct from EEP2_CAR_Fuel_Level_Hi and _Low (0x502E and 0x502F).
        /// </summary>
        EEP2_CAR_Fuel_Level = 0x5036,//空油箱重量
        EEP2_CAR_Displacement=0x5037,//发动机种类:0燃油型 1天然气型








        /// <summary>
        /// The 0x60xx group covers 0x6000–0x6007 and 0x6009, including EEP2_SYS_USART_CONFIG
        /// declared earlier. 0x6008 is not assigned in this enum.
        /// </summary>
        EEP2_SPEEDD_SOURCE_SELECT = 0x6000, //速度源选择
        EEP2_TRIGGER_MODE = 0x6001, //触发模式
        EEP2_RFID_CTROUT_EN = 0x6002, //RFID输出使能设置
        EEP2_OIL = 0x6003, //油感补偿

        //LED_OFF头灯设置
        EEP2_LED_PORT_SELET = 0x6004,

        //传感器通讯标定
        EEP2_TRANSFER_VALUE = 0x6005,
        //扩展设备型号
        EEP2_SET_EXT_DEVICE_TYPE = 0x6006,

        EEP2_SYS_LLS_SET = 0x6009,

        /* - - - - - EEP2 短信TRACK参数区 - - 267部分 - -  */
        EEP2_SMS_TIMEZONE = 0x7000,       //时区参数
        /// <summary>
        /// NO2–NO8 are implicit and take 0x7002–0x7008, so the eight numbers occupy 0x7001–0x7008
        /// only while they stay in this order.
        /// </summary>
        EEP2_SMS_NO1 = 0x7001,            //0x7001-0x7008单独存储8个电话号码
        EEP2_SMS_NO2,
        EEP2_SMS_NO3,
        EEP2_SMS_NO4,
        EEP2_SMS_NO5,
        EEP2_SMS_NO6,
        EEP2_SMS_NO7,
        EEP2_SMS_NO8,

        /* - - - - - EEP2 客户缺省参数 - - 267部分 - -  */
        EEP2_CUSTOM_DEFAULT = 0x8000,

        /* - - - - - EEP2 易变参数区修改 - - 267部分 -  */
        EEP2_VAR_GPRS_UPLOAD_TIMES = 0xE000,  //0xE000

        /// <summary>
        /// The variable identifiers run 0xE000–0xE004.
        /// </summary>
        EEP2_VAR_RUN_DISTANCE = 0xE001,//0xE001

        EEP2_VAR_RUN_SECOND = 0xE002,//0xE002

        EEP2_VAR_SYSTEM_SAVE_OUTPUT = 0xE003,//0xE003

        EEP2_VAR_SMS_TRACK_TIMES = 0xE004,     //0xE004

        /* - - - - - EEP2 ID错误处理 - - 267部分 - -  */
        EEP2_ID_RES = 0xF000,                 //0xF000
        /// <summary>
        /// 0xFFFF is the largest value in the enum, and EEP2_ID_RES is 0xF000.
        /// </summary>
        EEP2_ID_ERR = 0xFFFF,

    }
    #endregion
    #region MT90 Protocol

    #region MT90 Protocol Enum

    /// <summary>
    /// This is an independent offset table, with every value below 0x600. It is not sorted:
    /// OFFSET_GTVT_INPUTRIGGERMODEL (0x9D) falls between EXTENDSETTINGS (0x90) and MAIN (0xBA).
    /// </summary>
    public enum EnumGTVTOffset
    {
        OFFSET_GTVT_SMSPASSWORD = 0x02,

        /// <summary>
        /// The GPRS parts start at 0x10, 0x43 (51 bytes later) and 0x53 (16 bytes later).
        /// </summary>
        OFFSET_GTVT_GPRS_PART1 = 0x10,
        OFFSET_GTVT_GPRS_PART2 = 0x43,
        OFFSET_GTVT_GPRS_PART3 = 0x53,

        OFFSET_GTVT_EXTENDSETTINGS = 0x90,     //OFFSET_GTVT_SETTINGS扩展的

        OFFSET_GTVT_MAIN = 0xBA,
        OFFSET_GTVT_SMS = 0x150,
        OFFSET_GTVT_AUTH = 0x170,
        OFFSET_GTVT_SMSTEXT = 0x220,
        OFFSET_GTVT_APN_PARAM = 0x500,

        /// <summary>
        /// The main parts are 0xBA, 0xD3, 0xD8 and 0xF1, steps of 25, 5 and 25 bytes.
        /// OFFSET_GTVT_EXT2 follows at 0x10A, 25 bytes after part 4.
        /// </summary>
        OFFSET_GTVT_MAIN_PART2 = 0xD3,
        OFFSET_GTVT_MAIN_PART3 = 0xD8,
        OFFSET_GTVT_MAIN_PART4 = 0xF1,

        OFFSET_GTVT_EXT2 = 0x10A,
        /// <summary>
        /// The remaining blocks ascend: GEOFENCE 0x10E, MAIN_EXT 0x12B, SMS 0x150, AUTH 0x170,
        /// SMSTEXT 0x220, APN_PARAM 0x500.
        /// </summary>
        OFFSET_GTVT_GEOFENCE = 0x10E,

        OFFSET_GTVT_MAIN_EXT = 0x12B,

        OFFSET_GTVT_INPUTRIGGERMODEL = 0x9D,


    }

    /// <summary>
    /// The values are MVT600 −1, MT90T1 0, OBD 1 and Meiligao 2. An unassigned field of this type
    /// defaults to 0, which is MT90T1. Inserting a member after MT90T1 renumbers OBD and Meiligao.
    /// </summary>
    public enum EnumProtocolType
    {
        MVT600 = -1,  //注意：这里只做标定用，不是真实的型号

        MT90T1 = 0,

        OBD,

        Meiligao,

    }
    #endregion


    #endregion
}
