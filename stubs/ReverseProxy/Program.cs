// Stand-in for the program's separate (elevated) acceleration process, whose proxy engine is not part of these
// sources. Started by the app with the name of a pipe and the data folder, it serves IReverseProxyService and the
// program's own certificate manager over the IPC joints, and ends when the app goes away or asks it to exit.
using dotnetCampus.Ipc;
using LANBEREX.ELNEREL.Services;

string Argument(string name) => args[Array.IndexOf(args, name) + 1];

var data = Argument("--data");
Directory.CreateDirectory(data);
RootStore.FilePath = Path.Combine(data, "TrustedRootCertificates.txt");
using var service = new ReverseProxyService(Path.Combine(data, "ReverseProxy.log"));
using var connection = await IpcConnection.ListenAsync(Argument("--pipe"), new CancellationTokenSource(TimeSpan.FromSeconds(30)).Token);
connection.Join(new __IReverseProxyServiceIpcJoint(), (IReverseProxyService)service);
connection.Join(new __ICertificateManagerIpcJoint(), (ICertificateManager)new CertificateManager(data));
service.Log("已连接");
await Task.WhenAny(connection.Completion, service.Exited);
// The reply to Exit goes out before the process ends.
await Task.Delay(200);
