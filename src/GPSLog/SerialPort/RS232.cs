namespace GPSLog.SerialPort
{
    /// <summary>
    /// Members have no explicit values, so they run 0 to 4 in declaration order. Inserting or
    /// reordering a member renumbers every later command.
    /// </summary>
    public enum EnumReadLogCommand
    {
        Nothing = 0,
        ReadCount,                  //读取日志条数
        ReadIMEI,
        ReadData,
        FormatData,

    };

    /// <summary>
    /// Values are pinned explicitly, so members can be reordered without changing the number stored
    /// or compared.
    /// </summary>
    public enum EnumReadWrite
    {
        Read = 0,
        Write = 1,
        ReadDeviceInfo = 2,
        CommandWithOutData = 3,

        ReadLogData = 4,
        ReadOBDProblem = 5,

        ReadSpeedLog = 6,

    }

    /// <summary>
    /// What a queued command is for: reading the settings into the form or writing them back.
    /// </summary>
    public enum EnumCommandType
    {
        READ_SETTINGS = 0,
        WRITE_SETTINGS = 1,
    }


}
