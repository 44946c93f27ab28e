/*
 * Defines the standard Modbus function codes as an enum, and a value struct holding two strings, a
 * number, an error flag and two bytes.
 */
using System;
using System.Windows.Forms;
using ModularSystem.Properties;


namespace ModularSystem
{
    public enum Registers : int
    {
        ReadCoils        = 0x01,
        ReadDI           = 0x02,
        ReadHolding      = 0x03,
        ReadInput        = 0x04,
        WriteSingleCoil  = 0x05,
        WriteHolding     = 0x06,
        /// <summary>
        /// The numbering jumps after 0x06 because 0x0F and 0x10 are the Modbus multi-write function
        /// codes.
        /// </summary>
        WriteMultiCoils  = 0x0F,
        WriteMultiHolding= 0x10
    }

    public struct sExtCh
    {
        public String ext;
        public String ch;
        public int    num;
        public Boolean err;
        public byte   modnum;
        public byte   swpot;
    }




}
