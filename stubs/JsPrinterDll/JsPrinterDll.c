/*
 * Stand-in for JsPrinterDll.dll, the network-printer SDK that 007 PrinterBaseIP imports with
 * [DllImport("JsPrinterDll.dll")] (not served by any package registry). Only the four functions
 * 007 calls are here, and they do the real thing over TCP: InitNetSev, ConnectNetPort (connect to
 * the printer's address and port within the timeout), WriteToNetPort (send the bytes) and
 * CloseNetPor (close). Built by the build as bin/libJsPrinterDll.so, which Mono finds for the name
 * "JsPrinterDll.dll" (it drops ".dll" and adds "lib" and ".so").
 */
#include <arpa/inet.h>
#include <errno.h>
#include <fcntl.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <stdint.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

/*
 * Handles are indexes into this table (1 .. MAX_PORTS), not socket numbers, so that closing a
 * handle twice (PrinterBaseIP keeps m_Inited after CloseNetPor) never closes another descriptor.
 */
#define MAX_PORTS 64
static int ports[MAX_PORTS + 1];

static int socket_of(uint16_t fs)
{
    return (fs >= 1 && fs <= MAX_PORTS && ports[fs] > 0) ? ports[fs] : -1;
}

/* Windows BOOL: 1 true, 0 false. Nothing to set up for sockets on Linux. */
int InitNetSev(void)
{
    return 1;
}

/*
 * addr is the IPv4 address as one number in host order (a<<24 | b<<16 | c<<8 | d), port the TCP
 * port and timeout_ms the connect timeout. Returns the handle (the socket, > 0 and < 65536,
 * since callers keep it as a 16-bit number) or -1 when the printer cannot be reached.
 */
int ConnectNetPort(uint32_t addr, uint32_t port, uint32_t timeout_ms)
{
    struct sockaddr_in sa;
    struct pollfd pfd;
    int fd, flags, err = 0, one = 1, h;
    socklen_t len = sizeof(err);

    for (h = 1; h <= MAX_PORTS && ports[h] > 0; h++)
        ;
    if (h > MAX_PORTS) return -1;
    fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0) return -1;
    memset(&sa, 0, sizeof(sa));
    sa.sin_family = AF_INET;
    sa.sin_addr.s_addr = htonl(addr);
    sa.sin_port = htons((uint16_t)port);

    flags = fcntl(fd, F_GETFL, 0);
    fcntl(fd, F_SETFL, flags | O_NONBLOCK);
    if (connect(fd, (struct sockaddr *)&sa, sizeof(sa)) < 0) {
        if (errno != EINPROGRESS) { close(fd); return -1; }
        pfd.fd = fd;
        pfd.events = POLLOUT;
        if (poll(&pfd, 1, (int)timeout_ms) <= 0) { close(fd); return -1; }
        if (getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &len) < 0 || err != 0) { close(fd); return -1; }
    }
    fcntl(fd, F_SETFL, flags);
    setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof(one));
    ports[h] = fd;
    return h;
}

/* Sends all WriteSize bytes; returns the count sent, or -1 on error. */
int WriteToNetPort(uint16_t fs, const unsigned char *buf, uint16_t size)
{
    int sent = 0, fd = socket_of(fs);
    if (fd < 0) return -1;
    while (sent < size) {
        ssize_t n = send(fd, buf + sent, size - sent, MSG_NOSIGNAL);
        if (n < 0) {
            if (errno == EINTR) continue;
            return -1;
        }
        sent += (int)n;
    }
    return sent;
}

/* Closes the connection: BOOL (a handle already closed gives 0 and touches nothing). */
int CloseNetPor(uint16_t fs)
{
    int fd = socket_of(fs);
    if (fd < 0) return 0;
    ports[fs] = 0;
    return close(fd) == 0 ? 1 : 0;
}
