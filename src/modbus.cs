/*
 * Runs a Modbus master over either a serial line (RTU framing with CRC) or a TCP socket (MBAP
 * header, no CRC), one transport at a time. Open or OpenTcp picks the transport and closes the
 * other one. BuildMessage then frames a request, Write sends it, and waitSlaveAnswer collects the
 * raw reply through Read. ReadRegisters and WriteSingleRegister run each transaction under mb_Lock
 * and, for RTU, scan the raw bytes for one valid frame. The OverTcp flag is not set by OpenTcp, so
 * callers must set it to match the transport: framing, IsOpen and the static header offset dx used
 * by the Arr2* decoders all depend on it.
 */
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO.Ports;
using System.Collections.Generic;
using System.Threading;
using System.Collections;

namespace ModularSystem
{
    /// <summary>
    /// Each instance owns at most one serial port or TCP client, and its lock serializes
    /// transactions only within that instance. The static dx, MultiSlaveMode and lastEx are shared
    /// by every instance.
    /// </summary>
    public class modbus
    {
        #region Fields members

        /// <summary>
        /// Состояние последней операции
        /// </summary>
        public string modbusStatus;
        public bool waitResponse;
        public bool terminated;
        public bool isData;
        public byte data1;

        /// <summary>
        /// Порт
        /// </summary>
        public SerialPort sp = null;
        /// <summary>
        /// По Ethernet
        /// </summary>
        private bool overTcp = false;
        /// <summary>
        /// отправка/прием/ожидание
        /// </summary>
        private static int dx = 3;
        /// <summary>
        /// lock-объект, не позволяющий одновременно обращаться к порту и устройству
        /// например, для запроса устройства nagent::send и nitem::send должны обращаться к устройству по очереди, и не могут обращаться одновременно
        /// </summary>
        private Object mb_Lock = new Object();

        /// <summary>
        /// Подключение к Ethernet
        /// </summary>
        private TcpClient tcp = null;
        /// <summary>
        /// Set from tcp.Connected after a successful connect in OpenTcp and cleared by Close. While
        /// it is true, OpenTcp returns true without connecting again.
        /// </summary>
        private bool tcpConnect = false;

        /// <summary>
        /// transaction identifier
        /// </summary>
        private ushort tr_id = 0;

        /// <summary>
        /// When true and a module position is above zero, the position is added to the slave
        /// address instead of being turned into a register offset of 100 per module. Offline
        /// register keys then ignore the module.
        /// </summary>
        public static bool MultiSlaveMode = false;
        #endregion

        #region Properties members

        

        /// <summary>
        /// Последняя ошибка
        /// </summary>
        public static string lastEx = "";
        /// <summary>
        /// Setting this also rewrites the static dx for every instance, so the Arr2* helpers decode
        /// at the offset of whichever transport was set last.
        /// </summary>
        public bool OverTcp
        {
            get { return overTcp; }
            set
            {
                overTcp = value;
                // 9 skips the 7-byte MBAP header plus function and byte count; 3 skips address,
                // function and byte count of an RTU reply.
                if (value) dx = 9;
                else dx = 3;
            } 
        }

        #endregion

        #region Methods members

        #region Open/Close Ports

        /// <summary>
        /// Открыть COM порт
        /// </summary>
        /// <returns>true если порт открыт, иначе false</returns>
        public bool Open(string portName, int baudRate, int databits, Parity parity, StopBits stopBits)
        {
            //Ensure port isn't already opened:
            if (tcp != null)
            {
                // Close takes the TCP branch here because sp is not set while tcp exists, and it
                // drops the client only if it still looks connected; the reference is cleared
                // anyway.
                Close();
                tcp = null;
            }
            // The SerialPort object is created once and reused across reopenings.
            if (sp == null) 
                sp = new SerialPort();
            // An already open port keeps its old settings: the arguments are ignored and the call
            // reports success with an empty status.
            if (!sp.IsOpen)
            {
                //Assign desired settings to the serial port:
                sp.PortName = portName;
                sp.BaudRate = baudRate;
                sp.DataBits = databits;
                sp.Parity = parity;
                sp.StopBits = stopBits;
                // Both timeouts come from Config, in milliseconds, and govern every blocking
                // serial Read and Write made later.
                sp.ReadTimeout = Config.Instance.ReadWriteTimeout;
                sp.WriteTimeout = Config.Instance.ReadWriteTimeout;

                try
                {
                    sp.Open();
                    Logger.toLog(sp.PortName + " port is open");
                }
                catch (Exception err)
                {
                    // A failed open leaves sp assigned but closed, so IsOpen reports false and a
                    // later Open retries with new settings.
                    modbusStatus = "Error opening " + portName + ": " + err.Message;
                    return false;
                }
                modbusStatus = portName + " opened successfully";
                return true;
            }
            else
            {
                modbusStatus = "";
                return true;
            }
        }
        public bool OpenTcp(string Addr, int port)
        {
            //Ensure port isn't already opened:
            if (sp != null)
            {
                // The serial port is closed directly here, without the status message that Close
                // would set.
                sp.Close();
                sp = null;
            }
            // An existing TcpClient is reused, so its timeouts are set only when it is first
            // created.
            if (tcp == null)
            {
                tcp = new TcpClient();
                tcp.ReceiveTimeout = Config.Instance.IPReadWriteTimeout;
                tcp.SendTimeout = Config.Instance.IPReadWriteTimeout;
            }
            if (!tcpConnect)
            {
                try
                {
                    // BeginConnect with a two-second wait bounds the connect time; on timeout the
                    // thrown exception is caught below and the method returns false with the
                    // client kept.
                    IAsyncResult connectResult = tcp.BeginConnect(Addr, port, null, null);
                    bool connected = connectResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2));
                    if (!connected)
                    {
                        throw new Exception("Failed to connect.");
                    }
                    // A completed wait alone does not prove success, so the flag is taken from the
                    // client's own Connected state.
                    tcpConnect = tcp.Connected;
                    if (tcpConnect) Logger.toLog(Addr + ":" + port.ToString() + " is open");
                }
                catch (Exception err)
                {
                    modbusStatus = "Error opening " + Addr + ":" + port.ToString() + " " + err.Message;
                    return false;
                }
                if (tcpConnect)
                    modbusStatus = Addr + ":" + port.ToString() + " opened successfully";
                else
                    modbusStatus = Addr + ":" + port.ToString() + " open error";
                // False here means the wait finished but the client did not report a connection.
                return tcpConnect;
            }
            else return true;
        }
        /// <summary>
        /// Закрыть порт
        /// </summary>
        /// <returns>true если порт закрыт, иначе false</returns>
        public bool Close()
        {
            // The serial port is checked first, so when both objects exist only the serial port is
            // closed.
            if (sp != null)
            {
                if (sp.IsOpen)
                {
                    try
                    {
                        sp.Close();
                        Logger.toLog("COM port is close");
                    }
                    catch (Exception err)
                    {
                        modbusStatus = "Error closing " + sp.PortName + ": " + err.Message;
                        return false;
                    }
                    modbusStatus = sp.PortName + " closed successfully";
                    return true;
                }
                else
                {
                    // Closing a port that is not open counts as failure.
                    modbusStatus = sp.PortName + " is not open";
                    return false;
                }
            }
            else if (tcp != null)
            {
                // The liveness probe decides the result: a live connection is shut down and true
                // is returned.
                if (IsTcpConnected)
                {
                    // The socket is closed before the client, and then the client reference is
                    // dropped so the next OpenTcp builds a fresh TcpClient.
                    tcp.Client.Close();
                    tcp.Close();
                    tcpConnect = false;
                    tcp = null;
                    return !tcpConnect;
                }
                else
                {
                    // A client that already looks closed is dropped without a Close call, and the
                    // result is false.
                    tcpConnect = false;
                    tcp = null;
                    return false;
                }
            }
            else return false;
        }
        // Check port is open
        public bool IsOpen()
        {
            // The result follows the OverTcp flag, not which transport object exists, so a TCP
            // client with OverTcp left false is judged by sp.
            if (OverTcp)
                return IsTcpConnected;
            else if (sp != null)
                return sp.IsOpen;
            else
                return false;
        }

        /// <summary>
        /// Socket.Connected only reflects the last operation, so a zero-wait Poll is used as well.
        /// Poll reports readable both when data is waiting and when the peer has closed. A Peek
        /// that returns zero bytes means an orderly close, and Peek leaves any real data in the
        /// buffer for Read.
        /// </summary>
        private bool IsTcpConnected
        {
            get
            {
                try
                {
                    if (tcp != null && tcp.Client != null && tcp.Client.Connected)
                    {
                        if (tcp.Client.Poll(0, SelectMode.SelectRead))
                        {
                            byte[] buff = new byte[1];
                            if (tcp.Client.Receive(buff, SocketFlags.Peek) == 0)
                            {
                                // Нормально закрыто
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    // Any socket exception during the probe is treated as disconnected.
                    return false;
                }
            }
        }

        #endregion

        #region CRC Computation

        /// <summary>
        /// Вычислить CRC
        /// </summary>
        /// <param name="message">Буфер, в котором происходит вычисление</param>
        /// <param name="len">длина для вычисления CRC</param>
        /// <param name="CRC">Вычисленное значение CRC</param>
        public void GetCRC(byte[] message, int len, ref byte[] CRC)
        {

            //Function expects a modbus message of any length as well as a 2 byte CRC array in which to 
            //return the CRC values:

            ushort CRCFull = 0xFFFF;
            // CRCHigh and CRCLow only mirror the bytes written into the CRC array at the end.
            byte CRCHigh = 0xFF, CRCLow = 0xFF;
            char CRCLSB;

            // len counts the whole frame including its two CRC slots, so only the first len-2
            // bytes are summed. For an 8-byte read request that is bytes 0 to 5.
            for (int i = 0; i < len - 2; i++)
            {
                // Standard Modbus CRC-16: start at 0xFFFF, XOR in each byte, then shift right
                // eight times, XORing the reflected polynomial 0xA001 whenever a 1 bit falls out.
                CRCFull = (ushort)(CRCFull ^ message[i]);
                for (int j = 0; j < 8; j++)
                {
                    CRCLSB = (char)(CRCFull & 0x0001);
                    CRCFull = (ushort)((CRCFull >> 1) & 0x7FFF);
                    if (CRCLSB == 1)
                        CRCFull = (ushort)(CRCFull ^ 0xA001);
                }
            }
            // The low byte goes to CRC[0] because Modbus RTU sends the CRC low byte first, and
            // callers copy CRC[0] and CRC[1] into the last two frame bytes in that order.
            CRC[1] = CRCHigh = (byte)((CRCFull >> 8) & 0xFF);
            CRC[0] = CRCLow = (byte)(CRCFull & 0xFF);
        }

        /// <summary>
        /// Fills the 7-byte MBAP header: transaction id big-endian in bytes 0-1, protocol id 0 in
        /// bytes 2-3, then a length covering the unit id and PDU in bytes 4-5, and the unit id in
        /// byte 6.
        /// </summary>
        private void CreateTcpHeader(ref byte[] message, byte addr, ushort len)
        {
            // The id is incremented before use and wraps from 65534 to 1, since an increment to
            // 65535 fails the test. Callers read tr_id right after building to learn which id to
            // wait for.
            tr_id++;
            if (!(tr_id < 65535)) tr_id = 1;
            message[0] = (byte)(tr_id >> 8);
            message[1] = (byte)tr_id;
            message[2] = 0x00;
            message[3] = 0x00;
            message[4] = (byte)(len >> 8);
            message[5] = (byte)len;
            message[6] = addr;
        }
        #endregion

        #region Change Holding Register Values

        /// <summary>
        /// Построить сообщение
        /// </summary>
        /// <param name="address">адрес устройства</param>
        /// <param name="type">тип сообщения (код функции)</param>
        /// <param name="start">начальный регистр</param>
        /// <param name="registers">число регистров</param>
        /// <param name="message">результирующее сообщение</param>
        private void BuildMessage(byte address, byte type, ushort start, ushort registers, ref byte[] message)
        {
            // TCP frames are 12 bytes: the header with length 6 (unit id plus five PDU bytes),
            // then function, start and count, all big-endian.
            if (OverTcp)
            {
                CreateTcpHeader(ref message, address, 6);
                message[7] = type;
                message[8] = (byte)(start >> 8);
                message[9] = (byte)start;
                message[10] = (byte)(registers >> 8);
                message[11] = (byte)registers;
            }
            else
            {
                //Array to receive CRC bytes:
                byte[] CRC = new byte[2];

                // RTU frames are 8 bytes: address, function, start and count, then the two CRC
                // bytes. The caller must size message to match OverTcp.
                message[0] = address;
                message[1] = type;
                message[2] = (byte)(start >> 8);
                message[3] = (byte)start;
                message[4] = (byte)(registers >> 8);
                message[5] = (byte)registers;

                // Passing the full length makes GetCRC cover bytes 0 to 5 and leave out the two
                // CRC slots it is about to fill.
                GetCRC(message, message.Length, ref CRC);
                message[message.Length - 2] = CRC[0];
                message[message.Length - 1] = CRC[1];
            }
        }

        /// <summary>
        /// Построить сообщение
        /// </summary>
        /// <param name="address">адрес устройства</param>
        /// <param name="type">тип сообщения (код функции)</param>
        /// <param name="start">начальный регистр</param>
        /// <param name="registers">число регистров</param>
        /// <param name="data">записываемые данные</param>
        /// <param name="message">результирующее сообщение</param>
        private void BuildMessage2(byte address, byte type, ushort start, ushort registers, ushort[] data, ref byte[] message)
        {
            // Same layout as BuildMessage, followed by the data words in big-endian order; no
            // byte-count byte is written. message must already be 12+2n bytes (TCP) or 8+2n bytes
            // (RTU), and data must hold at least n words.
            if (OverTcp)
            {
                // The header length counts the unit id, function, start and count (6 bytes) plus
                // two bytes per register. For example, 3 registers gives 12.
                CreateTcpHeader(ref message, address, (ushort)(6 + registers * 2));

                message[7] = type;
                message[8] = (byte)(start >> 8);
                message[9] = (byte)start;
                message[10] = (byte)(registers >> 8);
                message[11] = (byte)registers;
                for (int i = 0; i < registers; i++)
                {
                    // Word i lands at offset 12+2i after the TCP header, or at 6+2i in the RTU
                    // frame below.
                    message[12 + i * 2] = (byte)(data[i] >> 8);
                    message[13 + i * 2] = (byte)data[i];
                }
            }
            else
            {
                //Array to receive CRC bytes:
                byte[] CRC = new byte[2];

                message[0] = address;
                message[1] = type;
                message[2] = (byte)(start >> 8);
                message[3] = (byte)start;
                message[4] = (byte)(registers >> 8);
                message[5] = (byte)registers;
                for (int i = 0; i < registers; i++)
                {
                    message[6 + i * 2] = (byte)(data[i] >> 8);
                    message[7 + i * 2] = (byte)data[i];
                }

                // The CRC is computed over everything before the last two bytes, so it includes
                // the data words.
                GetCRC(message, message.Length, ref CRC);
                message[message.Length - 2] = CRC[0];
                message[message.Length - 1] = CRC[1];
            }
        }
        #endregion

        #region ModBus Response
        /// <summary>
        /// Проверка CRC ответа
        /// </summary>
        /// <param name="response">Ответ от устройства</param>
        /// <param name="len">длина ответа</param>
        /// <returns>true, если всё правильно</returns>
        public bool CheckResponse(byte[] response, int len)
        {
            // TCP frames carry no CRC, so every TCP reply passes, including an empty one.
            if (OverTcp) return true;
            else
            {
                // Fewer than three bytes cannot hold even an address plus a CRC. A zero-length
                // reply also fails here.
                if (len < 3) return false;
                byte[] CRC = new byte[2];
                // The CRC is recomputed over the first len-2 bytes and compared with the two bytes
                // that follow, low byte first.
                GetCRC(response, len, ref CRC);
                if (CRC[0] == response[len - 2] && CRC[1] == response[len - 1]) return true;
                else return false;
            }
        }

        /// <summary>
        /// Прочитать ответ от устройства
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="len"></param>
        private void GetResponse(ref byte[] resp, out int len)
        {
            // Reads one byte at a time through readEx until a read yields nothing (timeout or
            // error) or 256 bytes arrive, so resp must hold at least 256 bytes. len ends as the
            // count actually stored.
            byte[] buf;
            len = 0;
            buf = readEx();
            if (buf != null)
            {
                resp[0] = buf[0];
                len++;
                while (true)
                {
                    buf = readEx();
                    if (buf == null) break;
                    resp[len] = buf[0];
                    len++;
                    if (!(len < 256)) break;
                }
                string s = "";
                for (int i = 0; i < len; i++) s += resp[i].ToString("X2") + " ";
                Logger.toLog("<- " + s);
            }
            else Logger.toLog("No response...");
        }

        /// <summary>
        /// Отправить fc 3
        /// </summary>
        /// <param name="address">Адрес ведомого</param>
        /// <param name="start">Начальный регистр</param>
        /// <param name="registers">Количество регистров</param>
        /// <param name="values">Данные</param>
        /// <returns></returns>
        public bool SendFc3(byte address, ushort start, ushort registers, ref short[] values)
        {
            // Sends a read-holding-registers request (function 3) built by BuildMessage and
            // unpacks the reply into values through GetResponse.
            if (IsOpen())
            {
                // Stale serial bytes are discarded so the reply is not mixed with earlier traffic;
                // TCP has no such buffer here.
                if (sp != null)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                }

                // 8 bytes for RTU, plus 4 for the TCP header's extra bytes, giving 12.
                byte[] message = new byte[8 + (OverTcp ? 4 : 0)];
                byte[] resp = new byte[256];
                int len;

                //Build outgoing modbus message:
                BuildMessage(address, 0x03, start, registers, ref message);

                //Send modbus message to Serial Port:
                try
                {
                    Write(message, 0, message.Length);

                    string s = "-> ";
                    for (int i = 0; i < message.Length; i++) s += message[i].ToString("X2") + " ";
                    Logger.toLog(s);
                    GetResponse(ref resp, out len);
                }
                catch (Exception err)
                {
                    modbusStatus = "Error in read event: " + err.Message;
                    return false;
                }
                // For RTU an empty or short reply also fails here and is reported as a CRC error
                // below; for TCP any reply is accepted.
                if (CheckResponse(resp, len))
                {
                    //Configure MODBUS Data::
                    for (int i = 0; i < (len - dx - (OverTcp ? 0 : 2)) / 2; i++)
                    {
                        // The data starts at dx: 3 for RTU, 9 behind the MBAP header for TCP. The
                        // count comes from the bytes received, less the RTU CRC.
                        values[i] = resp[2 * i + dx];
                        // Words are big-endian and stored into a short, so a high byte of 0x80 or
                        // more gives a negative value. For example, bytes 80 01 give -32767.
                        // values must be large enough for every word received.
                        values[i] <<= 8;
                        values[i] += resp[2 * i + dx + 1];
                    }
                    modbusStatus = "Read successful";
                    return true;
                }
                else
                {
                    modbusStatus = "CRC error";
                    return false;
                }
            }
            else
            {
                modbusStatus = "Serial port not open";
                return false;
            }
        }


        /// <summary>
        /// Wraps a single-byte Read. It returns null when no byte was read or the read threw, which
        /// is how a serial timeout ends the byte loops.
        /// </summary>
        public byte[] readEx()
        {
            try
            {
                byte[] b = new byte[1];
                if (Read(b,0,1) == 1)
                {
                    return b;
                }
                else
                {
                    return null; 
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Очистить входящий буфер
        /// </summary>
        public void ClearInBuffer()
        {
            // Drains pending input by reading single bytes until a read returns nothing or throws.
            byte[] b = new byte[1];
            int timeout = 1000;
            if (sp != null)
            {
                timeout = sp.ReadTimeout;
                // For serial, the read timeout is lowered to 100 ms so draining ends 100 ms after
                // the last byte; the previous timeout is restored afterwards.
                sp.ReadTimeout = 100;
            }
            try
            {
                while (Read(b, 0, 1) > 0)
                ;
            } catch{}
            if (sp != null)
                sp.ReadTimeout = timeout;
        }

        /// <summary>
        /// Вывод в лог
        /// </summary>
        /// <param name="message">Буфер для вывода</param>
        /// <param name="toSlave">направление</param>
        private void BufToLog(byte[] message, bool toSlave)
        {
            // Hex dump prefixed with the direction arrow, written only when Config enables
            // logging.
            if (Config.Instance.useLog)
            {
                string s = toSlave ? "-> " : "<- ";
                for (int i = 0; i < message.Length; i++) s += message[i].ToString("X2") + " ";
                Logger.toLog(s);
            }
        }

        /// <summary>
        /// Вывод в лог
        /// </summary>
        /// <param name="message">Буфер для вывода</param>
        /// <param name="toSlave">направление</param>
        private void GarbageToLog(byte[] message, bool toSlave)
        {
            // Same hex dump, tagged so discarded bytes can be told apart from real replies.
            if (Config.Instance.useLog)
            {
                string s = toSlave ? "-> " : "<- ";
                for (int i = 0; i < message.Length; i++) s += message[i].ToString("X2") + " ";
                Logger.toLog(s + " (garbage)");
            }
        }

        /// <summary>
        /// Запись в поток ethernet или COM
        /// </summary>
        /// <param name="buf">буфер</param>
        /// <param name="offset">со смещением</param>
        /// <param name="len">длина</param>
        private void Write(byte[] buf, int offset, int len)
        {
            try
            {
                // TCP is preferred whenever a client exists, regardless of OverTcp.
                if (tcp != null)
                {
                    tcp.Client.Send(buf, offset, len, SocketFlags.None);
                }
                else
                    if (sp != null)
                    {
                        sp.Write(buf, offset, len);
                    }
            }
            catch (Exception err)
            {
                // Write failures are not rethrown; the status is set and the caller goes on to
                // wait for an answer.
                modbusStatus = "write error: " + err.Message;
            }
        }

        /// <summary>
        /// чтение из потока ethernet или COM
        /// </summary>
        /// <param name="buf">буфер</param>
        /// <param name="offset">смещение</param>
        /// <param name="len">длина</param>
        /// <returns>прочитанное число байт</returns>
        private int Read(byte[] buf, int offset, int len)
        {
            // TCP read polls the stream every 10 ms until data is available or tcp.ReceiveTimeout
            // milliseconds pass, then throws. A disconnected socket returns 0 at once.
            if (tcp != null)
            {
                if (!IsTcpConnected) return 0;

                NetworkStream ns = tcp.GetStream();
                DateTime startTime = DateTime.Now;
                TimeSpan time;
                do
                {
                    if (ns.DataAvailable)
                        return ns.Read(buf, offset, len);
                    Thread.Sleep(10);
                    time = DateTime.Now - startTime;
                }
                while (time.TotalMilliseconds < tcp.ReceiveTimeout);
                throw new Exception("Read timeout");
            }
            else
                if (sp != null)
                {
                    // SerialPort.Read blocks until at least one byte arrives or the read timeout
                    // expires, in which case it throws TimeoutException.
                    return sp.Read(buf, offset, len);
                }
            return 0;
        }

        /// <summary>
        /// Функция по коду
        /// </summary>
        /// <param name="func"></param>
        /// <returns></returns>
        private string funcToName(byte func)
        {
            // Names are used only in log lines; unlisted codes are shown in hex.
            switch (func)
            {
                case 0x01: return "Read Coils";
                case 0x02: return "Read DI";
                case 0x03: return "Read Holding";
                case 0x04: return "Read Input";
                case 0x05: return "Write Single Coil";
                case 0x06: return "Write Holding";
                case 0x0F: return "Write Multi Coils";
                case 0x10: return "Write Multi Holding";
                default: return "Unknown func=" + func.ToString("X2");
            }
        }

        /// <summary>
        /// Прочитать регистры устройства по ModBus
        /// </summary>
        /// <param name="func">код функции</param>
        /// <param name="slaveId">адрес устройства ведомого</param>
        /// <param name="register">начальный регистр</param>
        /// <param name="count">число регистров</param>
        /// <param name="modulNum">позиция модуля</param>
        /// <param name="offlineRegisters">значения регистров для работы без устройства</param>
        /// <returns>ответ устройства</returns>
        public byte[] ReadRegisters(Byte func, byte slaveId, ushort register, ushort count, int modulNum, Hashtable offlineRegisters)
        {
            // The absolute module number is kept before modulNum is changed below, so logging
            // still shows the module the caller passed.
            int absModulNum = Math.Abs(modulNum);
            
            // Offline mode builds a reply from offlineRegisters and never touches the port.
            if (MainVar.ReadOffline)
            {
                // Without values, a zero-filled buffer of reply length is returned: 5+2n for RTU
                // (address, function, count, data, CRC) or 9+2n for TCP.
                if (offlineRegisters == null || !(offlineRegisters.Count > 0))
                    return new byte[ (OverTcp ? 9 : 5) + count * 2];
                else
                {
                    byte[] resp = new byte[(OverTcp ? 9 : 5) + count * 2];
                    int i = 0;
                    if (OverTcp)
                    {
                        // The fake MBAP header gets transaction id 1 and a length of 3+2n (unit,
                        // function, count and data).
                        resp[1] = 1; // tr_id
                        resp[5] = (byte)(3 + count * 2);
                        i = 6;
                    }
                    resp[i++] = slaveId;
                    resp[i++] = func;
                    resp[i++] = (byte)(count * 2);
                    for (ushort r = register; r < register + count; r++)
                    {
                        // The key is HR for function 3 and IR otherwise, followed by
                        // module*100+register, with module taken as 0 in MultiSlaveMode. For
                        // example, module 2 and register 5 give HR205.
                        string key = (func == 0x03 ? "HR" : "IR") + ((MultiSlaveMode ? 0 : modulNum) * 100 + r).ToString();
                        ushort val = 0;
                        if (offlineRegisters.ContainsKey(key))
                            val = (ushort)offlineRegisters[key];
                        resp[i++] = (byte)(val >> 8);
                        resp[i++] = (byte)(val & 0xFF);

                    }
                    return resp;
                }
            }
            else
            {
                // A negative module means registers are addressed as given, with no module offset.
                if (modulNum < 0)
                {
                    modulNum = 0;
                }
                else
                    if (MultiSlaveMode && modulNum > 0)
                    {
                        // In MultiSlaveMode the module selects a separate slave: slave 1 with
                        // module 3 is addressed as slave 4, with byte arithmetic wrapping past
                        // 255.
                        slaveId += (byte)modulNum;
                        modulNum = 0;
                    }
                /*Глобальный lock-объект, запрещающий одновременный доступ к устройству*/
                lock (mb_Lock)
                    {
                        // The request buffer is sized for the current transport: 8 bytes RTU, 12
                        // bytes TCP.
                        byte[] message = new byte[8 + (OverTcp ? 4 : 0)];

                        // Each module occupies a block of 100 registers: module 2, register 15
                        // gives register 215.
                        register = (ushort)(modulNum * 100 + register);
                        // A zero count is sent as a request for one register.
                        if (count == 0) count = 1;

                        //Build outgoing modbus message:
                        BuildMessage(slaveId, func, register, count, ref message);
                        // Read after BuildMessage has incremented tr_id, so this is the id of this
                        // request; holding the lock keeps other transactions on this instance from
                        // changing it.
                        ushort cur_tr_id = tr_id;
                        try
                        {
                            // The logged register has the module offset removed again.
                            if (absModulNum > 0)
                                Logger.toLog("{0} reg={1} cnt={2} module={3}", funcToName(func), register - 100 * modulNum, count, absModulNum);
                            else
                                Logger.toLog("{0} reg={1} cnt={2}", funcToName(func), register, count);
                            BufToLog(message, true);

                            modbusStatus = "";

                            Write(message, 0, message.Length);

                            Thread.Sleep(10);
                            // Returns null for no answer or a closed port; otherwise the raw bytes
                            // received.
                            byte[] res = waitSlaveAnswer(cur_tr_id, message);
                            if (res != null)
                            {
                                BufToLog(res, false);
                                if (!OverTcp)
                                {
                                    // An RTU reply that starts with an exact copy of the 8-byte
                                    // request has that copy removed, but only when at least 12
                                    // bytes arrived.
                                    if (res.Length >= 12)
                                    {
                                        bool garbage = true;
                                        for (int i = 0; i < 8; i++)
                                        {
                                            if (res[i] != message[i]) { garbage = false; break; }
                                        }
                                        if (garbage)
                                        {
                                            int rs = res.Length - 8;
                                            byte[] resTr = new byte[rs];
                                            for (int i = 0; i < rs; i++) resTr[i] = res[i + 8];
                                            res = resTr;
                                        }
                                    }
                                    // looking for not null response buffer without non-address bytes
                                    // sometimes coordinator sends back \x00 char
                                    bool decoded = false;
                                    // A normal reply needs address, function, byte count, 2n data
                                    // bytes and the CRC. For example, a count of 2 gives 9 bytes.
                                    int minlen = count * 2 + 5;
                                    while (true)
                                    {
                                        // A normal reply must match the address and function, pass
                                        // the CRC over minlen bytes and carry a byte count of
                                        // exactly 2n. Any trailing bytes are cut off.
                                        if (res[0] == slaveId)
                                        {
                                            if (res[1] == func && res.Length >= minlen)
                                                decoded = CheckResponse(res, minlen);
                                            if (decoded && res[2] == count * 2)
                                            {
                                                if (res.Length > minlen)
                                                {
                                                    byte[] resTr = new byte[minlen];
                                                    for (int i = 0; i < minlen; i++) resTr[i] = res[i];
                                                    res = resTr;
                                                }
                                                break;
                                            }
                                            decoded = false;
                                            // An exception reply is 5 bytes: address, function
                                            // with bit 7 set, a code from 1 to 4, and the CRC.
                                            if ((res[1] == (func | 0x80)) && res.Length >= 5)
                                                decoded = CheckResponse(res, 5);
                                            if (decoded && (res[2] == 1 || res[2] == 2 || res[2] == 3 || res[2] == 4))
                                            {
                                                if (res.Length > 5)
                                                {
                                                    byte[] resTr = new byte[5];
                                                    for (int i = 0; i < 5; i++) resTr[i] = res[i];
                                                    res = resTr;
                                                }
                                                break;
                                            }
                                            decoded = false;
                                        }
                                        // No frame starts at byte 0, so the first byte is dropped
                                        // and the scan repeats. Once 5 or fewer bytes remain, the
                                        // reply is given up as a CRC error.
                                        if (res.Length > 5)
                                        {
                                            int len = res.Length - 1;
                                            byte[] resTr = new byte[len];
                                            for (int i = 0; i < len; i++) resTr[i] = res[i + 1];
                                            res = resTr;
                                        }
                                        else
                                        {
                                            modbusStatus = "CRC Error";
                                            return new byte[0];
                                        }
                                    } /*while*/
                                    // A valid exception reply is reported through modbusStatus
                                    // with the function byte in hex, and the caller gets an empty
                                    // array.
                                    if (res.Length == 5 && res[1] == (func | 0x80))
                                    {
                                        modbusStatus = "Slave device send error " + res[1].ToString("x2");
                                        return new byte[0];
                                    }
                                }
                                // TCP replies are returned as received, MBAP header included,
                                // without checking function or exception bits.
                                modbusStatus = "Response is OK";
                                return res;
                            }
                            else
                            {
                                // Results: a frame on success, an empty array for no answer, bad
                                // data or a slave exception, and null when an exception was
                                // thrown.
                                modbusStatus = "No answer";
                                Logger.toLog("<-" + modbusStatus);
                                return new byte[0];
                            }
                        }
                        catch (Exception err)
                        {
                            modbusStatus = err.Message;
                            Logger.toLog("<- except: " + modbusStatus);
                            return null;
                        }
                    }
            }
        }

        /// <summary>
        /// Returns "b0" for 0, otherwise the ModulName of the MainVar.ModList entry, or "Unknown"
        /// with the number.
        /// </summary>
        private string getModulName(byte mnum)
        {
            if (mnum == 0) return "b0";
            else if (MainVar.ModList.ContainsKey(mnum))
            {
                return ((fModTemplate)MainVar.ModList[mnum]).ModulName; 
            }
            else
                return "Unknown" + mnum.ToString();
        }
        /// <summary>
        /// Запись регистра
        /// </summary>
        /// <param name="func">код функции 6 или 10</param>
        /// <param name="slaveId">адрес устройства ведомого</param>
        /// <param name="register">регистр</param>
        /// <param name="data">записываемые данные</param>
        /// <param name="ModulNum">позиция модуля</param>
        /// <returns>ответ устройства</returns>
        public byte[] WriteSingleRegister(byte func, byte slaveId, ushort register, ushort data, int ModulNum)
        {
            // The original module number is kept for logging, because ModulNum may be zeroed in
            // MultiSlaveMode.
            int tModulNum = ModulNum;
            if (MultiSlaveMode && ModulNum > 0)
            {
                slaveId += (byte)ModulNum;
                ModulNum = 0;
            }
            lock (mb_Lock)
                {
                    byte[] message = new byte[8 + (OverTcp ? 4 : 0)];

                    // The register gets the same 100-per-module offset as in ReadRegisters.
                    register = (ushort)(register + 100 * ModulNum);

                    //Build outgoing modbus message:
                    BuildMessage(slaveId, func, register, data, ref message);
                    ushort cur_tr_id = tr_id;
                    try
                    {
                        if (tModulNum > 0)
                        {
                            Logger.toLog("{0} reg={1} module={2}", funcToName(func), register - 100 * ModulNum, tModulNum);
                            // In MultiSlaveMode ModulNum is 0 here, so the module name is looked
                            // up as 0.
                            Logger.toLogSW("{0} slot{2} write H{1}, val=0x{3:X4}", getModulName((byte)ModulNum), register, tModulNum, data);
                        }
                        else
                        {
                            Logger.toLog("{0} reg={1}", funcToName(func), register);
                            // Without a module, the slot is taken from the hundreds of the
                            // register: register 215 gives slot 2.
                            byte tModulNum2 = (byte)(register / 100);
                            if (tModulNum2 >= 0)
                            {
                               Logger.toLogSW("{0} slot{2} write H{1}, val=0x{3:X4}", getModulName(tModulNum2), register, tModulNum2, data);
                            }
                        }
                        BufToLog(message, true);

                        modbusStatus = "";

                        Write(message, 0, message.Length);

                        Thread.Sleep(10);
                        byte[] res = waitSlaveAnswer(cur_tr_id, message);
                        if (res != null)
                        {
                            BufToLog(res, false);
                            // The RTU reply is scanned the same way as in ReadRegisters, but it
                            // must match a function-6 echo.
                            if (!OverTcp)
                            {
                                // могут быть мусорные посылки
                                // looking for not null response buffer without non-address bytes
                                // sometimes coordinator sends back \x00 char
                                bool decoded = false;
                                while (true)
                                {
                                    if (res[0] == slaveId)
                                    {
                                        // A good write reply echoes the request: 8 bytes with
                                        // function 0x06, a valid CRC, and register and value bytes
                                        // 2 to 5 equal to those sent.
                                        if (res[1] == 0x06 && res.Length >= 8)
                                            decoded = CheckResponse(res, 8);
                                        if (decoded && (res[2] == message[2] &&
                                                         res[3] == message[3] &&
                                                         res[4] == message[4] &&
                                                         res[5] == message[5]))
                                        {
                                            if (res.Length > 8)
                                            {
                                                byte[] resTr = new byte[8];
                                                for (int i = 0; i < 8; i++) resTr[i] = res[i];
                                                res = resTr;
                                            }
                                            break;
                                        }
                                        decoded = false;
                                        // The exception form for function 6 is 0x86 plus a code
                                        // from 1 to 4 in a 5-byte frame.
                                        if ((res[1] == 0x86) && res.Length >= 5)
                                            decoded = CheckResponse(res, 5);
                                        if (decoded && (res[2] == 1 || res[2] == 2 || res[2] == 3 || res[2] == 4))
                                        {
                                            if (res.Length > 5)
                                            {
                                                byte[] resTr = new byte[5];
                                                for (int i = 0; i < 5; i++) resTr[i] = res[i];
                                                res = resTr;
                                            }
                                            break;
                                        }
                                        decoded = false;
                                    }
                                    // When no frame starts at byte 0, the first byte is dropped.
                                    // Once 5 or fewer bytes remain, the scan stops with decoded
                                    // false.
                                    if (res.Length > 5)
                                    {
                                        int len = res.Length - 1;
                                        byte[] resTr = new byte[len];
                                        for (int i = 0; i < len; i++) resTr[i] = res[i + 1];
                                        res = resTr;
                                    }
                                    else break;
                                } /*while*/
                                // Unlike ReadRegisters, a valid exception reply is returned to the
                                // caller with a write-error status, not replaced by an empty
                                // array.
                                if (!decoded)
                                {
                                    modbusStatus = "CRC Error";
                                    return new byte[0];
                                }
                                else
                                    if (res.Length == 5 && (res[1] & 0x80) == 0x80)
                                    {
                                        modbusStatus = "Write error " + res[1].ToString("X2");
                                        return res;
                                    }
                            }
                            // TCP replies reach here without any content check.
                            modbusStatus = "Write is OK";
                            return res;
                        }
                        else
                        {
                            modbusStatus = "No answer";
                            return new byte[0];
                        }
                    }
                    catch (Exception err)
                    {
                        modbusStatus = err.Message;
                        return null;
                    }
                }
        }

        /// <summary>
        /// ждать ответ от ведомого
        /// </summary>
        /// <param name="tr_req">Код транзакции</param>
        /// <param name="req">Буфер переднаваемого сообщения</param>
        /// <returns>буфер ответа</returns>
        private byte[] waitSlaveAnswer(ushort tr_req, byte[] req)
        {
            // A closed port yields null, which callers report as no answer.
            if (!IsOpen())
            {
                modbusStatus = "Port is not open";
                return null;
            }
            // resp_full caps the collected reply at 262 bytes.
            byte[] resp_full = new byte[262];
            byte[] Incoming = new byte[1];

            int bytes = 0;
            byte[] ret;
            try
            {
                if (OverTcp)
                {
                    while (true)
                    {
                        // The first header read waits the full IP timeout, and the rest of the
                        // frame uses the shorter IPBytesTimeout.
                        tcp.ReceiveTimeout = Config.Instance.IPReadWriteTimeout;
                        // The first six MBAP bytes hold the transaction id, the protocol id and
                        // the length.
                        bytes += Read(resp_full, 0, 6); // TransactionId, ProtocolId, Length
                        // A peer that closed the connection gives 0 bytes: no answer.
                        if (bytes == 0) break;
                        tcp.ReceiveTimeout = Config.Instance.IPBytesTimeout;
                        // The remaining length is read from the low length byte only; it covers
                        // the unit id and PDU.
                        bytes += Read(resp_full, 6, resp_full[5]);
                        ushort recTid = (ushort)((resp_full[0] << 8) + resp_full[1]);
                        // Frames with another transaction id are logged and skipped, and the next
                        // frame is read. The loop ends only on a match, a zero-byte read, or an
                        // exception such as a read timeout.
                        if (recTid == tr_req)
                        {
                            break;
                        }
                        else
                        {
                            byte[] garb = new byte[bytes];
                            for (int i = 0; i < bytes; i++) garb[i] = resp_full[i];
                            BufToLog(garb, false);
                            Logger.toLog("Incorrect tr_id (needed={0} received={1})", tr_req, recTid);
                            bytes = 0;
                        }
                    }
                }
                else
                {
                    // если первый байт совпадает с адресом ведущего, предположительно начался ответ от выбранного устройства
                    List<byte> garbage = new List<byte>();
                    // Waiting for the first byte uses the full timeout; after that the shorter
                    // RTUBytesTimeout applies between bytes.
                    sp.ReadTimeout = Config.Instance.ReadWriteTimeout;
                    bool firstBytes = false;
                    while (garbage.Count < resp_full.Length)
                    {
                        Read(Incoming, 0, 1);
                        if (!firstBytes) sp.ReadTimeout = Config.Instance.RTUBytesTimeout;
                        firstBytes = true;
                        // A frame start is the request's address followed by a byte whose low 7
                        // bits equal the function, which accepts both normal and exception
                        // replies. Anything else is collected as garbage.
                        if (Incoming[0] == req[0])
                        {
                            Read(Incoming, 0, 1);
                            if ((byte)(Incoming[0] & 0x7F) == req[1])
                            {
                                bytes += 2;
                                resp_full[0] = req[0];
                                resp_full[1] = Incoming[0];
                                break;
                            }
                            else
                                garbage.Add(req[0]);
                        }
                        garbage.Add(Incoming[0]);
                    }
                    if (garbage.Count > 0)
                        GarbageToLog(garbage.ToArray(), false);
                    // The rest of the frame is read byte by byte until the inter-byte timeout
                    // throws or the buffer fills, so the reply length is whatever arrived before
                    // the line went quiet.
                    while (bytes < resp_full.Length)
                    {
                        bytes += Read(Incoming, 0, 1);
                        resp_full[bytes - 1] = Incoming[0];
                    }
                }
                // lastEx is static, so it holds the outcome of the most recent wait on any
                // instance.
                lastEx = "";
            }
            catch (Exception err)
            {
                // Exceptions end the wait quietly: the message goes to lastEx, and bytes already
                // counted are still returned.
                lastEx = err.Message;
            }
            // Zero bytes means no answer and gives null; otherwise a copy trimmed to the bytes
            // received is returned.
            if (bytes <= 0) return null;

            ret = new byte[bytes];
            for (int i = 0; i < bytes; i++) ret[i] = resp_full[i];
            return ret;
        }

        #endregion

        #region Bytes_to_mainVar_Conversion

        /// <summary>
        /// конвертировать 2 байта по индексу start в short
        /// </summary>
        /// <param name="arr">буфер с данными</param>
        /// <param name="start">смещение</param>
        /// <returns>значение</returns>
        public static ushort Arr2Short(byte[] arr, int start)
        {
            // start is a byte offset into the register data after the header (dx). For example,
            // for RTU with start 0 it reads bytes 3 and 4 as a big-endian word. A reply too short
            // gives 0, which looks the same as a real zero.
            if (arr.Length <= start + dx + 1) return 0;
            return (ushort)((arr[start + dx] << 8) + arr[start + dx + 1]);
        }


        /// <summary>
        /// конвертировать 4 байта по индексу start в int
        /// </summary>
        /// <param name="arr">буфер с данными</param>
        /// <param name="start">смещение</param>
        /// <returns>значение</returns>
        public static Int32 Arr2Int(byte[] arr, int start)
        {
            // BitConverter reads in machine byte order, so the four big-endian bytes are reversed
            // to decode correctly on a little-endian machine. A short array gives 0.
            if (arr.Length <= start + dx + 3) return 0;
            byte[] bytes = { arr[start + dx + 3], arr[start + dx + 2], arr[start + dx + 1], arr[start + dx] };
            return BitConverter.ToInt32(bytes, 0);
        }

        /// <summary>
        /// конвертировать 6 байт по индексу start в ulong
        /// </summary>
        /// <param name="arr">буфер с данными</param>
        /// <param name="start">смещение</param>
        /// <returns>значение</returns>
        public static ulong Arr2Int48(byte[] arr, int start)
        {
            // Six big-endian bytes are reversed and padded with two zero high bytes, giving an
            // unsigned 48-bit value in a ulong.
            if (arr.Length <= start + dx + 5) return 0;
            byte[] bytes = { 
                               arr[start + dx + 5], 
                               arr[start + dx + 4], 
                               arr[start + dx + 3], 
                               arr[start + dx + 2], 
                               arr[start + dx + 1], 
                               arr[start + dx], 
                               0, 0};
            return BitConverter.ToUInt64(bytes, 0);
        }

        /// <summary>
        /// конвертировать 4 байт по индексу start в float
        /// </summary>
        /// <param name="arr">буфер с данными</param>
        /// <param name="start">смещение</param>
        /// <returns>значение</returns>
        public static float Arr2Float(byte[] arr, int start)
        {
            // Same byte reversal as Arr2Int, decoded as an IEEE single-precision float; a short
            // array gives 0.
            if (arr.Length <= start + dx + 3 )  return 0;
            byte[] bytes = { arr[start + dx + 3], arr[start + dx + 2], arr[start + dx + 1], arr[start + dx] };
            return BitConverter.ToSingle(bytes, 0);
        }
        #endregion

        #endregion
    }
}
