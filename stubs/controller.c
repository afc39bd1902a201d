/*
 * Stand-in for the Mini RC remote controller on its USB serial port.
 *
 * It opens a pseudo-terminal, registers its slave side as the value VCP0 of
 * HKEY_LOCAL_MACHINE\Hardware\DEVICEMAP\SERIALCOMM in the registry stand-in
 * under $REGISTRY_ROOT, and prints the slave's path as its first line.
 *
 * Its state is the seven packet bytes 1..7, all 0 at the start. Each line on
 * standard input sets them: seven hex bytes (right stick X and Y, left stick X
 * and Y, then the three key bytes), such as "80 10 64 f8 40 80 40". The low four
 * bits of byte 7 are the device type that the controller keeps.
 *
 * A 0xff received is a poll, answered with 0xff, bytes 1..7 and the low 8 bits
 * of their sum; a byte 1..4 sets the device type; any other byte is ignored.
 * At the end of standard input it removes its registry value and exits.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <termios.h>
#include <unistd.h>

static unsigned char state[8];  /* state[1..7] are the packet bytes 1..7 */

static void make_folders(char *path)
{
    char *p;

    for (p = path + 1; *p; p++)
        if (*p == '/')
        {
            *p = '\0';
            mkdir(path, 0755);
            *p = '/';
        }
    mkdir(path, 0755);
}

static void set_state(const char *line)
{
    unsigned int b[7];
    int i;

    if (sscanf(line, "%x %x %x %x %x %x %x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5], &b[6]) != 7)
    {
        fprintf(stderr, "controller: expected seven hex bytes, such as 80 10 64 f8 40 80 40\n");
        return;
    }
    for (i = 0; i < 6; i++)
        state[i + 1] = (unsigned char)b[i];
    state[7] = (unsigned char)((b[6] & 0xf0) | (state[7] & 0x0f));
}

static void answer(int master, unsigned char c)
{
    unsigned char packet[9];
    int i;

    if (c == 0xff)
    {
        packet[0] = 0xff;
        packet[8] = 0;
        for (i = 1; i <= 7; i++)
        {
            packet[i] = state[i];
            packet[8] += state[i];
        }
        if (write(master, packet, sizeof packet) != sizeof packet)
            perror("controller: write");
    }
    else if (c >= 1 && c <= 4)
        state[7] = (unsigned char)((state[7] & 0xf0) | c);
}

int main(void)
{
    const char *root = getenv("REGISTRY_ROOT");
    char key[4096], value[4200], line[256], buf[256], *slave_name;
    struct termios raw;
    struct pollfd fds[2];
    size_t used = 0;
    int master, slave;
    ssize_t n, i;
    FILE *f;

    if (root == NULL)
    {
        fprintf(stderr, "controller: set REGISTRY_ROOT to the registry stand-in's folder\n");
        return 1;
    }
    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0 || (slave_name = ptsname(master)) == NULL)
    {
        perror("controller: pseudo-terminal");
        return 1;
    }
    /* kept open, so that the program's closing of the port does not hang up the master */
    slave = open(slave_name, O_RDWR | O_NOCTTY);
    if (slave < 0 || tcgetattr(slave, &raw) != 0)
    {
        perror(slave_name);
        return 1;
    }
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);

    snprintf(key, sizeof key, "%s/HKEY_LOCAL_MACHINE/Hardware/DEVICEMAP/SERIALCOMM", root);
    make_folders(key);
    snprintf(value, sizeof value, "%s/VCP0", key);
    if ((f = fopen(value, "w")) == NULL)
    {
        perror(value);
        return 1;
    }
    fputs(slave_name, f);
    fclose(f);
    printf("%s\n", slave_name);
    fflush(stdout);

    fds[0].fd = STDIN_FILENO;
    fds[0].events = POLLIN;
    fds[1].fd = master;
    fds[1].events = POLLIN;
    for (;;)
    {
        if (poll(fds, 2, -1) < 0)
        {
            if (errno == EINTR)
                continue;
            break;
        }
        if (fds[1].revents & POLLIN)
        {
            n = read(master, buf, sizeof buf);
            for (i = 0; i < n; i++)
                answer(master, (unsigned char)buf[i]);
        }
        if (fds[0].revents & (POLLIN | POLLHUP))
        {
            n = read(STDIN_FILENO, line + used, sizeof line - 1 - used);
            if (n <= 0)
                break;
            used += n;
            line[used] = '\0';
            for (char *end; (end = strchr(line, '\n')) != NULL; )
            {
                *end = '\0';
                set_state(line);
                used -= end + 1 - line;
                memmove(line, end + 1, used + 1);
            }
            if (used == sizeof line - 1)
                used = 0;
        }
    }
    unlink(value);
    return 0;
}
