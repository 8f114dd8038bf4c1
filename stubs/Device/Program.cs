// Stands in for the torque sensor device: its settings over HTTP (/device, /setup) and its readings as UDP datagrams.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;

var secondsAt = Array.IndexOf(args, "--seconds");
var stop = new CancellationTokenSource();
if (secondsAt >= 0)
    stop.CancelAfter(TimeSpan.FromSeconds(double.Parse(args[secondsAt + 1], CultureInfo.InvariantCulture)));
Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Cancel(); };

var settings = JsonNode.Parse(MockSettings.Json)!;
var gate = new object();
string[] paramNames = { "powerDeviceParam", "torqueDeviceParam", "speedDeviceParam", "thrustDeviceParam" };

var listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:1234/");
listener.Start();
var serving = Task.Run(Serve);

using var udp = new UdpClient();
var target = new IPEndPoint(IPAddress.Loopback, 1234);
Console.WriteLine("Device: settings at http://127.0.0.1:1234/device and /setup (HTTP), readings sent by UDP to 127.0.0.1:1234");

var started = DateTime.UtcNow;
try
{
    while (!stop.IsCancellationRequested)
    {
        var bytes = Encoding.ASCII.GetBytes(Reading((DateTime.UtcNow - started).TotalSeconds));
        udp.Send(bytes, bytes.Length, target);
        await Task.Delay(200, stop.Token);
    }
}
catch (OperationCanceledException)
{
}
listener.Close();
await serving;
Console.WriteLine("Device: stopped");

// One reading: label, torque (Nm), speed (RPM), power (W), thrust (N), then the four analogue channels.
string Reading(double t)
{
    double offset;
    lock (gate)
        offset = settings["statorConfig"]!["nm_cal_offset"]!.GetValue<double>();
    var torque = 50 + 10 * Math.Sin(2 * Math.PI * t / 10) + offset;
    var speed = 1500 + 200 * Math.Sin(2 * Math.PI * t / 15);
    var power = torque * speed * 2 * Math.PI / 60;
    var thrust = 2 + 0.5 * Math.Sin(2 * Math.PI * t / 20);
    return FormattableString.Invariant(
        $"R,{torque:0.###},{speed:0.#},{power:0.#},{thrust:0.###},{torque:0.###},{speed:0.#},{power:0.#},{thrust:0.###}*");
}

async Task Serve()
{
    while (true)
    {
        HttpListenerContext context;
        try
        {
            context = await listener.GetContextAsync();
        }
        catch (Exception e) when (e is HttpListenerException or ObjectDisposedException)
        {
            return;
        }
        Answer(context);
    }
}

void Answer(HttpListenerContext context)
{
    var request = context.Request;
    var route = request.HttpMethod + " " + request.Url!.AbsolutePath;
    var status = 200;
    var body = "";
    try
    {
        var posted = route is "POST /device" or "POST /setup"
            ? JsonNode.Parse(new StreamReader(request.InputStream).ReadToEnd())!.AsObject()
            : null;
        lock (gate)
        {
            if (route == "POST /device")
            {
                foreach (var name in paramNames)
                    if (posted![name]?["dacMode"] is JsonNode mode)
                        settings[name]!["dacMode"] = mode.GetValue<string>();
            }
            else if (route == "POST /setup")
            {
                if (posted!["name"] is JsonNode name)
                    settings["name"] = name.GetValue<string>();
                if (posted["statorConfig"] is JsonObject config)
                    foreach (var pair in config)
                        settings["statorConfig"]![pair.Key] = pair.Value!.GetValue<double>();
            }
            else if (route != "GET /device")
                status = 404;
            if (status == 200)
                body = settings.ToJsonString();
        }
    }
    catch (Exception e) when (e is System.Text.Json.JsonException or InvalidOperationException or NullReferenceException)
    {
        status = 400;
    }
    Console.WriteLine($"Device: {route} -> {status}");
    var bytes = Encoding.UTF8.GetBytes(body);
    context.Response.StatusCode = status;
    context.Response.ContentType = "application/json";
    context.Response.OutputStream.Write(bytes);
    context.Response.Close();
}

static class MockSettings
{
    // The same fields as the app's mock settings (DeviceSettingsService.getMockSettings).
    public const string Json = """
{
    "serial": "123456", "name": "RS425DC", "version": "1.0.3",
    "powerDeviceParam": {"highAlarm": 1000000, "highWarn": 1000000, "lowAlarm": -1000000, "lowWarn": -1000000, "maxVal": 209446, "minVal": -209446, "rawUnits": "W", "dacMode": "p5v"},
    "torqueDeviceParam": {"highAlarm": 1000, "highWarn": 1000, "lowAlarm": -1000, "lowWarn": -1000, "maxVal": 200, "minVal": -200, "rawUnits": "Nm", "dacMode": "pm5v"},
    "speedDeviceParam": {"highAlarm": 100000, "highWarn": 100000, "lowAlarm": -1000000, "lowWarn": -1000000, "maxVal": 10000, "minVal": 0, "rawUnits": "RPM", "dacMode": "p5v"},
    "thrustDeviceParam": {"highAlarm": 100000, "highWarn": 100000, "lowAlarm": -100000, "lowWarn": -100000, "maxVal": 200, "minVal": 0, "rawUnits": "N", "dacMode": "pm5v"},
    "statorConfig": {
        "chop_freq": 72000, "chop_level": 75, "slice_level": 125, "scale_pv": 933, "offset_pv": 0, "pulse_per_rev": 60,
        "max_rpm": 10000, "dac_on_off": 15, "dac_mode": 8194, "dac_ch1_gain": 65535, "dac_ch2_gain": 65535, "dac_ch3_gain": 65535,
        "dac_ch4_gain": 65535, "dac_ch1_offset": 32768, "dac_ch2_offset": 32768, "dac_ch3_offset": 32768, "dac_ch4_offset": 32768, "dac_torq_min": -2000000,
        "dac_torq_max": 2000000, "dac_rpm_min": 0, "dac_rpm_max": 10000, "dac_power_min": -2094460153, "dac_power_max": 2094460152, "dac_thrust_min": 0,
        "dac_thrust_max": 200000, "uv_v_to_nm_factor": 0.0001, "nm_cal_gain": 1, "nm_cal_offset": 0, "torque_max": 200, "torque_min": -200,
        "power_max": 209446, "power_min": -209446, "speed_max": 10000, "speed_min": 0
    }
}
""";
}
