// Stand-in fire panel. This is NOT a real panel: it is a small console program that plays the panel's side of the
// link, so the main program's communication code can be run and tested on a machine with no panel. It takes the
// part of one or more panels (CIDs) and answers only from what it was sent and what it was told (events to raise,
// detector readings).
//
// Command line:
//   mono panel.exe --tcp 127.0.0.1:PORT [--events FILE]    listen on a loopback TCP port (one connection per message
//                                                          is fine; a connection may also carry many messages)
//   mono panel.exe --serial /dev/pts/N [--events FILE]     serve one end of a pty pair made by
//                                                          socat -d -d pty,raw,echo=0 pty,raw,echo=0
//                                                          (the program under test opens the other end)
// --events FILE: each line is an event to raise or a reading line (formats below). Lines typed on the console are
// the same.
// Every message received is logged on stdout, one line each, with the reply.
//
// Event line (blank lines and text after '#' are ignored):
//   CID MSG COD [LOOP [POINT [TYPE [ZONE [ADR [NSH [NSL]]]]]]]
// Each value is decimal (5), hex (0x55), a quoted character ('1') or a single non-digit character (V).
// CID is the plain panel number 1..35. Missing values are 0, except ADR which is '0'.
// The line becomes the 18-byte event frame read by Online.ApplicationOnlineMessageEvents:
//   [0] SOH  [1] '0'+CID  [2] 0  [3] 0  [4] LOAD 0  [5] CEN '0'+CID  [6] ZONE  [7] ADR  [8] MSG  [9] COD
//   [10] LOOP  [11] POINT  [12] TYPE  [13] NSH  [14] NSL  [15] 0  [16] CR  [17] LF
// Examples: "1 V 0x55 1 5 0x26 2" smoke alarm at panel 1 loop 1 point 5 zone 2; "1 R 0x56 1 5 0x26 2" clears it;
//           "1 V 0x68 L" low battery; "1 R 0x9E" end of the initial event burst (AUTOEV).
// Reading line: "reading CID LOOP POINT VALUE [VALUE ...]" gives the analog readings (0..255) of one detector:
//   each monitor request takes the next value, the last one stays. A new line for the detector replaces its values.
//
// Protocol rules of the stand-in (control bytes SOH 01, ENQ 05, ACK 06, NAK 15; a CID travels as '0'+cid):
// - Poll  ENQ '0'+cid  -> the cid's next queued reply frame (download/history) if any, else its next raised
//   event frame if at least 1.1 s passed since its last one (the program keeps one received frame at a time and
//   looks at it once a second), else ACK '0'+cid. A sent event frame moves to the cid's history.
// - ACK '0'+cid or NAK '0'+cid from the PC -> ACK '0'+cid.
// - Anything else is an order or a configuration frame. Envelope read: [SOH] ['0'+cid] payload [CR LF]; the
//   bracketed parts may be missing. The payload starts with 'R' (0x52); with no cid byte before it, the cid is 0,
//   except for the point, zone and relay records (BuildCommandByCID with invertedCid), whose cid byte comes after the
//   payload: SOH payload '0'+cid CR LF.
//   A payload that does not start with 'R' -> NAK '0'+cid.
// - Configuration payloads (Kinds below: points, zones, relays, relay labels, central settings) -> stored per cid,
//   keyed by their first KeyLength bytes (header + record number), so a re-upload replaces the record; reply
//   ACK '0'+cid. Point records (FormPointSettings.BuildPointConfig) are 'R' 0x48 (CONF_PUN) '0'+central loop point
//   NSH NSL '0'+type '0'+len label[20], sent like the zone and relay records (cid after the payload).
// - Central settings queries (CentralConfiguration.Receive; they carry no cid): 'R' 2E 3F -> the stored day/night
//   schedule record ('R' 2E 30 ...), 'R' 2F 32 -> the siren time ('R' 2F 30 ...), 'R' 2F 34 -> the avers-output time
//   ('R' 2F 31 ...), answered at once as SOH '0'+cid record CR LF. A query without a cid is answered for the one cid
//   that holds such a record (a link to one panel); none or several -> NAK.
// - 'R' 0x51 (the delete-relays order) -> the cid's stored relay records and relay labels are forgotten; ACK '0'+cid.
// - Orders of the online window's dialogs (every number in them is '0'+value) -> ACK '0'+cid, and the event the
//   panel reports for it is queued like a raised one (sent at a poll):
//   'R' 0x4C / 0x4D zone (zone out of / back in service) -> V 0x82 (ANULADA), ZONE zone, TYPE 0x4C / 0x4D;
//   'R' 0x40 / 0x41 loop point (point out of / back in service) -> V 0x82, LOOP, POINT, TYPE 0x40 / 0x41, NSH NSL of
//   the stored point record of that loop and point (0 0 without one);
//   'R' 0x93 sub [zone] (test mode: 0x94 / 0x95 general on / off, 0x96 / 0x97 zone on / off) -> R 0x93, TYPE sub,
//   ZONE zone. While the general test or a zone's test is on, its alarms and their clearing (V 0x55, R 0x56, V 0x78,
//   R 0x79 with that ZONE) are sent as test alarms (V 0x98, R 0x99, V 0x9A, R 0x9B);
//   'R' 0x3E / 0x3F relay loop (relay on / off): loop 0, a general relay -> V 0x70 / 0x71 (ACT / DESACT), ADR relay;
//   else V 0x3E / 0x3F, ADR relay, LOOP, TYPE the model of the stored relay record of that relay (0 without one).
// - Monitor request 'R' 0x33 loop point -> at once SOH '0'+cid 'R' 0x33 LOOP POINT value CR LF (LOOP, POINT raw),
//   value from the reading line of that detector; NAK '0'+cid when none was given. 'R' 0x34 (end of monitor) -> ACK.
// - 'R','e','1' (the online window switches the panel on) -> ACK '0'+cid, and the end-of-burst event R 0x9E (AUTOEV) is
//   queued after the events already queued for that cid.
// - Other orders ('R','e','0', 'R','d','8', 'R' 0x30 / 0x31 begin / end of an upload, ...) -> logged, ACK '0'+cid.
// - Download request: payload 'R' 0x43 (INI_SND_CNF) followed by a header prefix, e.g. 'R' 0x43 0x48 for points,
//   'R' 0x43 0x9B 0x30 for zones, 'R' 0x43 '8' '9' for relays ('R' 0x43 alone: everything stored). The stand-in queues, for that cid, every
//   stored payload that starts with 'R' + prefix, in upload order, each wrapped as SOH '0'+cid payload CR LF
//   (the layout the upload built), then the end marker SOH '0'+cid 'R' 0x44 (FI_SND_CNF) prefix CR LF.
// - History request: 'R' 0x43 'V' -> the cid's history (the event frames it sent, as they were sent), then the end
//   marker SOH '0'+cid 'R' 0x44 'V' CR LF.
//   Both requests are answered at once with the first queued frame; each following poll (ENQ) gets the next one.
//   Each reply is one write; the TCP client reads one 64-byte buffer, so a stored payload over 60 bytes comes back cut.
namespace panel
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    internal static class Program
    {
        const byte SOH = 0x01, ENQ = 0x05, ACK = 0x06, NAK = 0x15, CR = 0x0D, LF = 0x0A;
        const byte ORDER = 0x52;        // 'R', GLB_TIPMIS_ORDENS
        const byte EVENT = 0x56;        // 'V', GLB_TIPMIS_EVENT
        const byte INI_SND_CNF = 0x43;  // GLB_BUS_ORDEN_INI_SND_CNF: download / history request
        const byte FI_SND_CNF = 0x44;   // GLB_BUS_ORDEN_FI_SND_CNF: end of the download / history
        const byte CONF_PUN = 0x48;     // GLB_BUS_ORDEN_CONF_PUN: point record
        const byte DELETE_RELAYS = 0x51; // the order FormMain sends to delete the relays
        const byte MONITOR = 0x33, RELE_ON = 0x3E, RELE_OF = 0x3F, PUNT_OF = 0x40, PUNT_ON = 0x41, ZONANU = 0x4C, ZONASERV = 0x4D;
        const byte ACT = 0x70, DESACT = 0x71, ANULADA = 0x82, MOD_PRU = 0x93, PRU_GEN_ON = 0x94, PRU_ZON_ON = 0x96, PRU_ZON_OFF = 0x97;
        const int EventGapMs = 1100;

        /// <summary>Configuration payloads the pages upload: header bytes and how many leading bytes name the record.</summary>
        static readonly (string Name, byte[] Head, int KeyLength)[] Kinds =
        {
            ("point", new byte[] { ORDER, CONF_PUN }, 5),          // R 48 central loop point ...  (FormPointSettings)
            ("zone", new byte[] { ORDER, 0x9B, 0x30 }, 4),        // R 9B 30 zone ...          (FormZoneSettings.UploadAndSearch.cs)
            ("relay", new byte[] { ORDER, 0x38, 0x39 }, 4),       // R '8' '9' relay ...        (FormRelay.Export.cs)
            ("relay label", new byte[] { ORDER, 0x38, 0x30 }, 4), // R '8' '0' relay len label
            ("siren time", new byte[] { ORDER, 0x2F, 0x30 }, 3),  // R 2F '0' M M S S           (CentralConfiguration.cs)
            ("day/night", new byte[] { ORDER, 0x2E, 0x30 }, 3),   // R 2E '0' hhmm hhmm Sun..Sat
            ("date and time", new byte[] { ORDER, 0x56 }, 2),     // R 56 DDMMYYHHmm
            ("avers time", new byte[] { ORDER, 0x2F, 0x31 }, 3),
            ("evacuation delay", new byte[] { ORDER, 0x2F, 0x33 }, 3),
            ("welcome text", new byte[] { ORDER, NAK }, 2),
        };

        /// <summary>What the stand-in holds for one panel id.</summary>
        class Cid
        {
            public readonly Queue<byte[]> Replies = new Queue<byte[]>();
            public readonly Queue<byte[]> Events = new Queue<byte[]>();
            public readonly List<byte[]> History = new List<byte[]>();
            public readonly List<byte[]> Config = new List<byte[]>();
            public DateTime LastEvent = DateTime.MinValue;
            public bool TestAll;
            public readonly HashSet<byte> TestZones = new HashSet<byte>();
            public readonly Dictionary<(byte, byte), Queue<byte>> Readings = new Dictionary<(byte, byte), Queue<byte>>();
        }

        /// <summary>Alarm codes (message type, code) and the test alarm codes they become while in test mode.</summary>
        static readonly Dictionary<(byte, byte), byte> TestCodes = new Dictionary<(byte, byte), byte>
        {
            { (EVENT, 0x55), 0x98 }, { (ORDER, 0x56), 0x99 }, { (EVENT, 0x78), 0x9A }, { (ORDER, 0x79), 0x9B },
        };

        /// <summary>The central settings queries and the header of the record each is answered with.</summary>
        static readonly (byte[] Query, byte[] Record)[] Queries =
        {
            (new byte[] { ORDER, 0x2E, 0x3F }, new byte[] { ORDER, 0x2E, 0x30 }),
            (new byte[] { ORDER, 0x2F, 0x32 }, new byte[] { ORDER, 0x2F, 0x30 }),
            (new byte[] { ORDER, 0x2F, 0x34 }, new byte[] { ORDER, 0x2F, 0x31 }),
        };

        static readonly Dictionary<int, Cid> cids = new Dictionary<int, Cid>();
        static readonly object gate = new object();

        static int Main(string[] args)
        {
            string tcp = null, serial = null, events = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--tcp": tcp = args[i + 1]; break;
                    case "--serial": serial = args[i + 1]; break;
                    case "--events": events = args[i + 1]; break;
                    default: return Usage();
                }
            }
            if ((tcp == null) == (serial == null) || args.Length % 2 != 0)
            {
                return Usage();
            }

            IPAddress address = null;
            int port = 0;
            if (tcp != null)
            {
                int colon = tcp.LastIndexOf(':');
                if (colon < 0 || !IPAddress.TryParse(tcp.Substring(0, colon), out address) || !IPAddress.IsLoopback(address) ||
                    !int.TryParse(tcp.Substring(colon + 1), out port) || port <= 0 || port > 65535)
                {
                    Console.Error.WriteLine("--tcp takes a loopback address and a port, e.g. 127.0.0.1:5000");
                    return 2;
                }
            }

            if (events != null)
            {
                foreach (string line in File.ReadAllLines(events))
                {
                    Raise(line);
                }
            }

            // Lines typed on the console raise events too; the reader ends quietly when stdin is closed.
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    Raise(line);
                }
            }) { IsBackground = true }.Start();

            if (tcp != null)
            {
                var listener = new TcpListener(address, port);
                listener.Start();
                Log("listening on " + tcp);
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() =>
                    {
                        using (client)
                        {
                            Serve(client.GetStream(), client.GetStream());
                        }
                    }) { IsBackground = true }.Start();
                }
            }

            // Mono's SerialPort cannot open a pty (its Open sets the DTR/RTS lines, which a pty refuses), so the pty end
            // is used as a plain file; socat has already made it raw.
            using (var input = new FileStream(serial, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (var output = new FileStream(serial, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                Log("serving serial line " + serial);
                Serve(input, output);
            }
            return 0;
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: panel.exe (--tcp 127.0.0.1:PORT | --serial /dev/pts/N) [--events FILE]");
            return 2;
        }

        /// <summary>
        /// Serves messages until the peer closes: a message is what arrives in one burst (no new byte for 30 ms), and
        /// each message gets one reply.
        /// </summary>
        static void Serve(Stream input, Stream output)
        {
            var pending = new List<byte>();
            DateTime last = DateTime.Now;
            bool closed = false;
            new Thread(() =>
            {
                var buffer = new byte[1024];
                try
                {
                    int n;
                    while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        lock (pending)
                        {
                            pending.AddRange(buffer.Take(n));
                            last = DateTime.Now;
                        }
                    }
                }
                catch (IOException)
                {
                    // The peer went away.
                }
                lock (pending)
                {
                    closed = true;
                }
            }) { IsBackground = true }.Start();

            try
            {
                while (true)
                {
                    Thread.Sleep(10);
                    byte[] burst;
                    lock (pending)
                    {
                        if (pending.Count == 0 && closed)
                        {
                            return;
                        }
                        if (pending.Count == 0 || (DateTime.Now - last).TotalMilliseconds < 30)
                        {
                            continue;
                        }
                        burst = pending.ToArray();
                        pending.Clear();
                    }
                    foreach (byte[] message in Split(burst))
                    {
                        byte[] reply = Handle(message);
                        output.Write(reply, 0, reply.Length);
                        output.Flush();
                    }
                }
            }
            catch (IOException)
            {
                // The peer went away before the reply.
            }
        }

        /// <summary>Cuts a burst into messages: two-byte control messages (ENQ/ACK/NAK + cid) and enveloped frames.</summary>
        static IEnumerable<byte[]> Split(byte[] burst)
        {
            int i = 0;
            while (i < burst.Length)
            {
                if ((burst[i] == ENQ || burst[i] == ACK || burst[i] == NAK) && i + 1 < burst.Length)
                {
                    yield return new[] { burst[i], burst[i + 1] };
                    i += 2;
                }
                else
                {
                    // Any other message runs to a CR LF that ends the burst or comes before SOH/ENQ/ACK/NAK.
                    int end = i + 1;
                    while (end < burst.Length && !(burst[end - 1] == CR && burst[end] == LF &&
                        (end + 1 == burst.Length || new[] { SOH, ENQ, ACK, NAK }.Contains(burst[end + 1]))))
                    {
                        end++;
                    }
                    yield return burst.Skip(i).Take(end + 1 - i).ToArray();
                    i = end + 1;
                }
            }
        }

        static byte[] Handle(byte[] m)
        {
            if (m.Length == 2 && m[0] == ENQ)
            {
                int cid = m[1] - 48;
                byte[] frame = Next(cid);
                Log("poll cid " + cid + " -> " + (frame == null ? "ACK" : Hex(frame)));
                return frame ?? Reply(ACK, cid);
            }
            if (m.Length == 2 && (m[0] == ACK || m[0] == NAK))
            {
                Log((m[0] == ACK ? "ack" : "nak") + " cid " + (m[1] - 48) + " -> ACK");
                return Reply(ACK, m[1] - 48);
            }

            Unwrap(m, out int id, out byte[] payload);
            if (payload.Length == 0 || payload[0] != ORDER)
            {
                Log("unknown cid " + id + ": " + Hex(m) + " -> NAK");
                return Reply(NAK, id);
            }

            if (payload.Length > 1 && payload[1] == INI_SND_CNF)
            {
                byte[] prefix = payload.Skip(2).ToArray();
                int count;
                lock (gate)
                {
                    Cid c = Get(id);
                    List<byte[]> frames = prefix.Length == 1 && prefix[0] == EVENT
                        ? c.History.ToList()
                        : c.Config.Where(p => StartsWith(p, new[] { ORDER }.Concat(prefix).ToArray())).Select(p => Wrap(id, p)).ToList();
                    count = frames.Count;
                    foreach (byte[] f in frames)
                    {
                        c.Replies.Enqueue(f);
                    }
                    c.Replies.Enqueue(Wrap(id, new[] { ORDER, FI_SND_CNF }.Concat(prefix).ToArray()));
                }
                byte[] first = Next(id);
                Log((prefix.Length == 1 && prefix[0] == EVENT ? "history" : "download") + " request cid " + id + " [" + Hex(prefix) +
                    "]: " + count + " frame(s) + end -> " + Hex(first));
                return first;
            }

            foreach (var query in Queries)
            {
                if (payload.SequenceEqual(query.Query))
                {
                    int[] holders;
                    byte[] record = null;
                    lock (gate)
                    {
                        holders = cids.Where(c => (id == 0 || c.Key == id) && c.Value.Config.Any(p => StartsWith(p, query.Record))).Select(c => c.Key).ToArray();
                        if (holders.Length == 1)
                        {
                            record = cids[holders[0]].Config.First(p => StartsWith(p, query.Record));
                        }
                    }
                    byte[] answer = record == null ? Reply(NAK, id) : Wrap(holders[0], record);
                    Log("query cid " + id + ": " + Hex(payload) + " -> " + Hex(answer));
                    return answer;
                }
            }

            if (payload.Length == 2 && payload[1] == DELETE_RELAYS)
            {
                int removed;
                lock (gate)
                {
                    removed = Get(id).Config.RemoveAll(p => Kinds.Any(k => k.Name.StartsWith("relay") && StartsWith(p, k.Head)));
                }
                Log("delete relays cid " + id + ": " + removed + " record(s) forgotten -> ACK");
                return Reply(ACK, id);
            }

            if (payload.Length > 1 && Dialog(id, payload, out byte[] told))
            {
                return told;
            }

            foreach (var kind in Kinds)
            {
                if (payload.Length >= kind.KeyLength && StartsWith(payload, kind.Head))
                {
                    int replaced;
                    lock (gate)
                    {
                        List<byte[]> config = Get(id).Config;
                        replaced = config.FindIndex(p => p.Take(kind.KeyLength).SequenceEqual(payload.Take(kind.KeyLength)));
                        if (replaced >= 0)
                        {
                            config[replaced] = payload;
                        }
                        else
                        {
                            config.Add(payload);
                        }
                    }
                    Log("config cid " + id + " " + kind.Name + (replaced >= 0 ? " (replaced)" : " (stored)") + ": " + Hex(payload) + " -> ACK");
                    return Reply(ACK, id);
                }
            }

            if (payload.SequenceEqual(new[] { ORDER, (byte)'e', (byte)'1' }))
            {
                // The panel goes online: what is queued for it comes first, then the end of the initial burst.
                Enqueue(new byte[] { (byte)id, ORDER, 0x9E, 0, 0, 0, 0, (byte)'0', 0, 0 });
            }
            Log("order cid " + id + ": " + Hex(payload) + " -> ACK");
            return Reply(ACK, id);
        }

        /// <summary>
        /// The orders of the online window's dialogs and the monitor request (see the top comment); false for any other
        /// payload. The numbers in them are '0'+value.
        /// </summary>
        static bool Dialog(int id, byte[] payload, out byte[] answer)
        {
            byte code = payload[1];
            byte[] n = payload.Skip(2).Select(b => (byte)(b - 48)).Concat(new byte[3]).ToArray();
            byte[] v = null; // the event to report: CID MSG COD LOOP POINT TYPE ZONE ADR NSH NSL, as an event line
            answer = Reply(ACK, id);
            lock (gate)
            {
                Cid c = Get(id);
                if (code == ZONANU || code == ZONASERV)
                {
                    v = new byte[] { (byte)id, EVENT, ANULADA, 0, 0, code, n[0], (byte)'0', 0, 0 };
                }
                else if (code == PUNT_OF || code == PUNT_ON)
                {
                    byte[] point = c.Config.FirstOrDefault(p => p.Length > 6 && p[1] == CONF_PUN && p[3] == n[0] && p[4] == n[1]) ?? new byte[7];
                    v = new byte[] { (byte)id, EVENT, ANULADA, n[0], n[1], code, 0, (byte)'0', point[5], point[6] };
                }
                else if (code == MOD_PRU && payload.Length > 2)
                {
                    byte sub = payload[2];
                    if (sub == PRU_ZON_ON || sub == PRU_ZON_OFF)
                    {
                        if (sub == PRU_ZON_ON) c.TestZones.Add(n[1]); else c.TestZones.Remove(n[1]);
                    }
                    else
                    {
                        c.TestAll = sub == PRU_GEN_ON;
                    }
                    v = new byte[] { (byte)id, ORDER, MOD_PRU, 0, 0, sub, sub == PRU_ZON_ON || sub == PRU_ZON_OFF ? n[1] : (byte)0, (byte)'0', 0, 0 };
                }
                else if (code == RELE_ON || code == RELE_OF)
                {
                    byte relay = payload.Length > 2 ? payload[2] : (byte)'0';
                    byte[] record = c.Config.FirstOrDefault(p => p.Length > 4 && p[1] == 0x38 && p[2] == 0x39 && p[3] == relay);
                    v = n[1] == 0
                        ? new byte[] { (byte)id, EVENT, code == RELE_ON ? ACT : DESACT, 0, 0, 0, 0, relay, 0, 0 }
                        : new byte[] { (byte)id, EVENT, code, n[1], 0, record == null ? (byte)0 : (byte)(record[4] - 48), 0, relay, 0, 0 };
                }
                else if (code == MONITOR)
                {
                    byte loop = n[0], point = n[1];
                    answer = c.Readings.TryGetValue((loop, point), out Queue<byte> values)
                        ? Wrap(id, new[] { ORDER, MONITOR, loop, point, values.Count > 1 ? values.Dequeue() : values.Peek() })
                        : Reply(NAK, id);
                }
                else
                {
                    return false;
                }
            }
            Log("order cid " + id + ": " + Hex(payload) + " -> " + Hex(answer));
            if (v != null)
            {
                Enqueue(v);
            }
            return true;
        }

        /// <summary>
        /// Strips the envelope [SOH] ['0'+cid] payload [CR LF]; with no cid byte before 'R' the cid is 0, or the byte after
        /// a point, zone or relay record.
        /// </summary>
        static void Unwrap(byte[] m, out int cid, out byte[] payload)
        {
            int a = 0, z = m.Length;
            if (z > 0 && m[0] == SOH)
            {
                a = 1;
            }
            if (z - a >= 2 && m[z - 2] == CR && m[z - 1] == LF)
            {
                z -= 2;
            }
            cid = 0;
            // A cid byte comes first unless the payload starts at once: 'R' not followed by a second 'R' (cid 34 is 'R').
            bool noCid = a < z && m[a] == ORDER && !(a + 1 < z && m[a + 1] == ORDER);
            if (a < z && !noCid)
            {
                cid = m[a] - 48;
                a++;
            }
            else if (z - a > 3 && Kinds.Any(k => (k.Name == "point" || k.Name == "zone" || k.Name == "relay") && StartsWith(m.Skip(a).ToArray(), k.Head)))
            {
                // A point, zone or relay record: the cid follows it.
                z--;
                cid = m[z] - 48;
            }
            payload = m.Skip(a).Take(z - a).ToArray();
        }

        static byte[] Wrap(int cid, byte[] payload)
        {
            return new[] { SOH, (byte)(cid + 48) }.Concat(payload).Concat(new[] { CR, LF }).ToArray();
        }

        static byte[] Reply(byte control, int cid)
        {
            return new[] { control, (byte)(cid + 48) };
        }

        /// <summary>The cid's next reply frame, else its next event if the gap has passed (it then joins the history).</summary>
        static byte[] Next(int cid)
        {
            lock (gate)
            {
                Cid c = Get(cid);
                if (c.Replies.Count > 0)
                {
                    return c.Replies.Dequeue();
                }
                if (c.Events.Count > 0 && (DateTime.Now - c.LastEvent).TotalMilliseconds >= EventGapMs)
                {
                    byte[] frame = c.Events.Dequeue();
                    if ((c.TestAll || c.TestZones.Contains(frame[6])) && TestCodes.TryGetValue((frame[8], frame[9]), out byte test))
                    {
                        frame[9] = test;
                    }
                    c.History.Add(frame);
                    c.LastEvent = DateTime.Now;
                    return frame;
                }
                return null;
            }
        }

        /// <summary>Turns one event line into its frame and queues it for the line's cid.</summary>
        static void Raise(string line)
        {
            int hash = line.IndexOf('#');
            string text = (hash >= 0 ? line.Substring(0, hash) : line).Trim();
            if (text.Length == 0)
            {
                return;
            }
            string[] t = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (t[0] == "reading")
            {
                try
                {
                    byte[] r = t.Skip(1).Select(Value).ToArray();
                    if (r.Length < 4)
                    {
                        throw new FormatException("4 or more values");
                    }
                    lock (gate)
                    {
                        Get(r[0]).Readings[(r[1], r[2])] = new Queue<byte>(r.Skip(3));
                    }
                    Log("readings cid " + r[0] + " loop " + r[1] + " point " + r[2] + ": " + string.Join(" ", r.Skip(3)));
                }
                catch (Exception ex)
                {
                    Log("bad reading line \"" + line + "\": " + ex.Message + " (reading CID LOOP POINT VALUE [VALUE ...])");
                }
                return;
            }
            var v = new byte[10];
            v[7] = (byte)'0';
            try
            {
                if (t.Length < 3 || t.Length > 10)
                {
                    throw new FormatException("3 to 10 values");
                }
                for (int i = 0; i < t.Length; i++)
                {
                    v[i] = Value(t[i]);
                }
            }
            catch (Exception ex)
            {
                Log("bad event line \"" + line + "\": " + ex.Message + " (CID MSG COD [LOOP POINT TYPE ZONE ADR NSH NSL])");
                return;
            }

            Enqueue(v);
        }

        /// <summary>Queues, for its cid, the event frame of the values of an event line.</summary>
        static void Enqueue(byte[] v)
        {
            int cid = v[0];
            byte id = (byte)(cid + 48);
            //              0    1   2  3  4 LOAD 5 CEN 6 ZONE 7 ADR 8 MSG 9 COD 10 LOOP 11 POINT 12 TYPE 13 NSH 14 NSL 15 16 17
            byte[] frame = { SOH, id, 0, 0, 0, id, v[6], v[7], v[1], v[2], v[3], v[4], v[5], v[8], v[9], 0, CR, LF };
            lock (gate)
            {
                Get(cid).Events.Enqueue(frame);
            }
            Log("raise cid " + cid + ": " + Hex(frame));
        }

        static byte Value(string s)
        {
            if (s.Length == 3 && s[0] == '\'' && s[2] == '\'')
            {
                return checked((byte)s[1]);
            }
            if (s.Length == 1 && !char.IsDigit(s[0]))
            {
                return checked((byte)s[0]);
            }
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return Convert.ToByte(s.Substring(2), 16);
            }
            return byte.Parse(s);
        }

        static Cid Get(int cid)
        {
            if (!cids.TryGetValue(cid, out Cid c))
            {
                cids[cid] = c = new Cid();
            }
            return c;
        }

        static bool StartsWith(byte[] data, byte[] head)
        {
            return data.Length >= head.Length && data.Take(head.Length).SequenceEqual(head);
        }

        static string Hex(byte[] data)
        {
            return data == null ? "" : BitConverter.ToString(data).Replace('-', ' ');
        }

        static void Log(string text)
        {
            lock (Console.Out)
            {
                Console.Out.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
                Console.Out.Flush();
            }
        }
    }
}
