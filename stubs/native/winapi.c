/*
 * Stand-in for the few Windows API functions the code imports from shell32.dll (ShellExecute),
 * kernel32.dll (WinExec, GetLastError) and user32.dll (RegisterHotKey, UnregisterHotKey).
 * Built once as libkernel32.so, which libshell32.so and libuser32.so link to; strings arrive as UTF-8.
 */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>
#include <sys/wait.h>

#define ERROR_HOTKEY_ALREADY_REGISTERED 1409
#define ERROR_HOTKEY_NOT_REGISTERED 1419

static int last_error;

/* Runs argv detached, so the caller neither waits nor leaves a zombie. */
static void detach(char *const argv[])
{
    pid_t pid = fork();
    if (pid == 0) {
        if (fork() == 0) {
            setsid();
            execvp(argv[0], argv);
            _exit(127);
        }
        _exit(0);
    }
    if (pid > 0) waitpid(pid, NULL, 0);
}

/* Writes "open <target>" to stderr and hands the target to xdg-open when it is installed. */
intptr_t ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters, const char *directory, int show)
{
    fprintf(stderr, "open %s\n", file ? file : "");
    fflush(stderr);
    if (file && access("/usr/bin/xdg-open", X_OK) == 0) {
        char *argv[] = {"xdg-open", (char *)file, NULL};
        detach(argv);
    }
    return 42; /* above 32: success */
}

/* Runs the command line through the shell. */
int WinExec(const char *cmd, int show)
{
    char *argv[] = {"/bin/sh", "-c", (char *)cmd, NULL};
    detach(argv);
    return 33; /* above 31: success */
}

unsigned int GetLastError(void)
{
    return last_error;
}

/* The registered hot keys: one row per (window, id), each key combination at most once. */
typedef struct { void *hwnd; int id; unsigned int modifiers, vk; } hotkey_t;
static hotkey_t hotkeys[256];
static int hotkey_count;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    int ok = hotkey_count < 256;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < hotkey_count; i++)
        if ((hotkeys[i].modifiers == modifiers && hotkeys[i].vk == vk)) ok = 0;
    if (ok) hotkeys[hotkey_count++] = (hotkey_t){hwnd, id, modifiers, vk};
    pthread_mutex_unlock(&lock);
    if (!ok) errno = last_error = ERROR_HOTKEY_ALREADY_REGISTERED;
    return ok;
}

int UnregisterHotKey(void *hwnd, int id)
{
    int found = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < hotkey_count && !found; i++)
        if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
            hotkeys[i] = hotkeys[--hotkey_count];
            found = 1;
        }
    pthread_mutex_unlock(&lock);
    if (!found) errno = last_error = ERROR_HOTKEY_NOT_REGISTERED;
    return found;
}
