/*
 * Each wrapper goes through the same order of steps. Attach its control, set the control's Sink to
 * a multicaster built on that wrapper, subscribe handlers, then connect, send and disconnect. The
 * Sink must be set before sendMsg, because the control raises smsReport during that call only when
 * Sink is non-null; otherwise the event is skipped.
 */
namespace Example
{
    using System;
    using Stubs;

    /// <summary>
    /// Connects each of the three wrappers, with its stand-in control attached, on the given port, sends the
    /// text to the phone, prints what each call answered and each event, and disconnects.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // All three positional arguments are required; with fewer, the program prints the
            // usage line and returns before creating any wrapper.
            if (args.Length < 3)
            {
                Console.WriteLine("usage: Example <port> <phone> <text>");
                return;
            }
            string port = args[0], phone = args[1], text = args[2];

            var cdma = new AxZentaVik.AxCdmaModem();
            var cdmaControl = new ZentaVik.CdmaModemClass();
            // Attach must come before any wrapper call, since the tests expect a wrapper with no
            // control to throw InvalidActiveXStateException.
            ActiveX.Attach(cdma, cdmaControl);
            cdmaControl.Sink = new AxZentaVik.AxCdmaModemEventMulticaster(cdma);
            cdma.smsReport += (sender, e) => Console.WriteLine("AxCdmaModem smsReport: " + e.index + " " + e.phone + " " + e.stime + " " + e.rtime);
            // This control stamps both smsReport times with this Date, so the report line prints
            // the time formatted here; without this call both times are empty.
            cdma.newDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Console.WriteLine("AxCdmaModem conModem: " + cdma.conModem(port, 9600));
            // The answer is the message's count number as a string, such as "1" for the first
            // send, or "" if conModem failed.
            Console.WriteLine("AxCdmaModem sendMsg: " + cdma.sendMsg(phone, text, false));
            cdma.disconModem();

            var em200 = new AxJaldaVia.AxEM200Modem();
            var em200Control = new JaldaVia.EM200ModemClass();
            ActiveX.Attach(em200, em200Control);
            em200Control.Sink = new AxJaldaVia.AxEM200ModemEventMulticaster(em200);
            // Unlike the CDMA control, this one stamps its report with the current time, so no
            // newDate step is needed.
            em200.smsReport += (sender, e) => Console.WriteLine("AxEM200Modem smsReport: " + e.index + " " + e.phone + " " + e.stime + " " + e.rtime);
            Console.WriteLine("AxEM200Modem conModem: " + em200.conModem(port, "9600"));
            Console.WriteLine("AxEM200Modem sendMsg: " + em200.sendMsg(phone, text));
            em200.disconModem();

            var modem = new AxBravoVex.AxModem();
            var modemControl = new BravoVex.ModemClass();
            ActiveX.Attach(modem, modemControl);
            // No handler is subscribed, and this control raises recvMsg only from readMsg, which
            // is never called here, so no event lines print for this wrapper.
            modemControl.Sink = new AxBravoVex.AxModemEventMulticaster(modem);
            Console.WriteLine("AxModem ConModem: " + modem.ConModem(port, 9600));
            Console.WriteLine("AxModem sendMsg: " + modem.sendMsg(phone, text));
            modem.DisconModem();
        }
    }
}
