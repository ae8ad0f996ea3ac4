namespace GPSLog.COMMON
{
    /// <summary>
    /// 外设串口设置, 13 bytes on the tracker (ID 0x6007) in field order. Enabled holds one code per
    /// setting (baud, stop bit, parity, data bits, flow control): 0 not listed, 1 read-only, 2 editable.
    /// </summary>
    public struct Struct_Usart_Property
    {
        public byte[] Enabled;
        public int Baud;
        /// <summary>
        /// In tenths, so 15 is 1.5 stop bits.
        /// </summary>
        public byte StopBit;
        public byte Parity;
        public byte ByteSize;
        public byte FlowControl;
    }

    /// <summary>
    /// 输入触发模式 (ID 0x6001): one bit per input port, port N in bit N-1.
    /// </summary>
    public struct Struct_Input_Config
    {
        public short Input_Mode;
        public short ROM_Option;
        public short PC_Option;
    }
}
