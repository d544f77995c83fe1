/*
 * Wraps a SerialPort so its port number, baud rate and timeouts can be changed while it is in use:
 * each setter records whether the port was open, closes it, applies the value, then reopens it if
 * it had been open. Open failures show a message box. Incoming data is read as text and passed to
 * any RXChar handlers, while Read pulls raw bytes directly. doDestroy closes the port, unhooks its
 * handler and frees it.
 */
using System ;
using System.IO.Ports ;

namespace  LorlaRel.NDK.WinForms
{
    
    internal class T_comPort: DRAROVEL_BaseObjectDisposable
    {
        private SerialPort FPort;
        /// <summary>
        /// FPortFailed and FFailedCom record a reopen in setCom that failed, so the next open
        /// failure on that same port number skips its message box.
        /// </summary>
        private bool FPortFailed;
        private int FFailedCom;
        private int FCom;
        private T_comPortRXCharEvent FOnRXChar;
        private bool getActive() {
            bool a = FPort.IsOpen;
         return a;
        }

        private void setActive(bool a)
        {
            
            if ( a != FPort.IsOpen )
            {
                if (a)
                {
                    try
                    {
                        FPort.Open();
                    }
                    catch ( Exception )
                    {
                       // Shows the message unless setCom last failed on this same port;
                       // FPortFailed is cleared afterwards, so only one repeat is silenced.
                       if ( !((FPortFailed) &&  (FFailedCom == FCom)   ) )
                              System.Windows.Forms.MessageBox.Show("Port "+FPort.PortName);

                       FPortFailed = false;
                    }
                }
                else
                    FPort.Close() ;
            }
        }

        private void setCom(int a)
        {
            T_comPort f=this;
            bool act = f.Active;
            // SerialPort refuses a new PortName while open, so the port is closed first; a number
            // outside 1 to 500 returns here and leaves it closed.
            f.Active=false ;

            if ( a < 1 || a > 500 )
                return ;

            FCom = a;
            FPort.PortName = "COM"+a.ToString( ) ;

            f.Active=act ;

            if ((act) &&  (!FPort.IsOpen))
            {
                FPortFailed = true;
                FFailedCom=a;
            }

        }

        private void setBaudRate(int a)
        {
              T_comPort c=this;

            bool act = c.Active;
            c.Active=false ;

            // Snaps the request to the highest standard rate whose threshold it reaches, e.g.
            // 10000 passes 7200 but not 12000 and gives 9600; negative input leaves 0.
            int baudRate = 0;
            if (a >= 0)
                baudRate = 110;
            if (a >= 205)
                baudRate = 300;
            if (a >= 450)
                baudRate = 600;
            if (a >= 900)
                baudRate = 1200;
            if (a >= 1800)
                baudRate = 2400;
            if (a >= 3600)
                baudRate = 4800;
            if (a >= 7200)
                baudRate = 9600;
            if (a >= 12000)
                baudRate = 14400;
            if (a >= 16800)
                baudRate = 19200;
            if (a >= 28800)
                baudRate = 38400;
            if (a >= 47200)
                baudRate = 56000;
            if (a >= 56800)
                baudRate = 57600;
            if (a >= 86400)
                baudRate = 115200;
            if (a >= 121600)
                baudRate = 128000;
            if (a >= 192000)
                baudRate = 256000;

            FPort.BaudRate = baudRate ;

            c.Active=act ;

        }

        private void setTimeOut(int a)
        {
            T_comPort d=this;
            bool act = d.Active;
            d.Active=false ;

            // Accepts zero, positive values or -1, which SerialPort treats as infinite; other
            // negatives are ignored, but the port is still reopened.
            if ( a >= 0 || a == -1 )
            {
                FPort.ReadTimeout = a ;
                FPort.WriteTimeout = a ;
            }

            d.Active=act ;
        }

        private void doDataReceived(object a, SerialDataReceivedEventArgs b)
        {
            if (FOnRXChar == null)
                return;

            // SerialPort raises DataReceived on a worker thread, so RXChar handlers run off the UI
            // thread; ReadExisting drains whatever text is buffered.
            FOnRXChar(a, FPort.ReadExisting());
        }

        protected override void doDestroy()
        {
            if(FPort == null)
              return ;

            if(FPort.IsOpen )
                FPort.Close() ;

            FPort.DataReceived -= new SerialDataReceivedEventHandler(doDataReceived);

            // Passed through an object-typed ref so FreeObject can replace the reference, and the
            // result is cast back into FPort.
            object oPort = FPort;
            NDK.__Global.FreeObject( ref oPort );
            FPort = (SerialPort)oPort;
            
        }

        public T_comPort()
        {
            FPortFailed = false ;
            FCom = 1 ;
            // Defaults match FCom = 1: COM1 at 4800 baud, and the port starts closed.
            FPort =  new SerialPort("COM1", 4800) ;
            FPort.ReadBufferSize = 32;
            FPort.DataReceived += new SerialDataReceivedEventHandler(doDataReceived);

        }

        public uint  Read(byte[] _buffer, uint _count)
        {
            // Blocks until data arrives or ReadTimeout elapses, fills from offset 0 and returns
            // the bytes actually read, which may be fewer than _count.
            uint res = (uint)FPort.Read(_buffer, 0, (int)(_count) );
            return res ;
        }

        
        public bool Active
        {
            get {
                 T_comPort a=this;
                 bool res = a.getActive();
                 return res ;
            }
            set {
                T_comPort a=this;
                a.setActive(value) ;
            }
        }

        public int  Com
        {
            get {
                return FCom ;
            }
            set {
                T_comPort a=this;
                a.setCom(value);
            }
        }

        public int  BaudRate
        {
            get {
                  return FPort.BaudRate ;
            }
            set {
                T_comPort a=this;
                a.setBaudRate(value);
            }
        }

        public int  TimeOut
        {
            get {
                // Reports only the read timeout; the setter keeps the read and write timeouts
                // equal.
                return FPort.ReadTimeout  ;
            }
            set {
                T_comPort a=this;
                a.setTimeOut(value);
            }
        }

        public event T_comPortRXCharEvent RXChar
        {
            add {
                FOnRXChar = (Delegate.Combine(FOnRXChar, value) as T_comPortRXCharEvent);
            }
            remove {
                FOnRXChar = (Delegate.Remove(FOnRXChar, value) as T_comPortRXCharEvent);
            }
        }
      
    }
}
