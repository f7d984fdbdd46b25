using System.Runtime.InteropServices;

// FullDeviceReport.Security. iop…iqi are its slots in order (only the obfuscated names are known); the named
// fields after them are the names the other tool versions use.
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ConnectionSettings
{
    public string iop;
    public string ioq;
    public string ior;
    public string ios;
    public string iot;
    public string iou;
    public string iov;
    public string iow;
    public string iox;
    public string ioy;
    public string ioz;
    public string ipa;
    public string ipb;
    public string ipc;
    public string ipd;
    public string ipe;
    public string ipf;
    public string ipg;
    public string iph;
    public string ipi;
    public string ipj;
    public string ipk;
    public string ipl;
    public string ipm;
    public string ipn;
    public string ipo;
    public string ipp;
    public string ipq;
    public string ipr;
    public string ips;
    public string ipt;
    public string ipu;
    public string ipv;
    public string ipw;
    public string ipx;
    public string ipy;
    public string ipz;
    public string iqa;
    public string iqb;
    public string iqc;
    public string iqd;
    public string iqe;
    public string iqf;
    public string iqg;
    public string iqh;
    public string iqi;

    public string PrimaryIp;
    public string SecondaryIp;
    public string UniqueIdShort;
    public ulong WearCycles;
}
