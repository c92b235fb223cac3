/*
 * Stand-in for the vendor's native video-info library (GTVideoInfo_x64.dll) and video-to-audio
 * converter library (GTV2AConverter_x64.dll), which can't be had here. It hands the work on to
 * Debian's ffprobe and ffmpeg (and SoX for AMR-NB, which Debian's ffmpeg cannot encode). Strings
 * arrive as UTF-16, as CharSet.Unicode marshals them. Built twice, as libGTVideoInfo_x64.so and
 * libGTV2AConverter_x64.so.
 */
#include <math.h>
#include <pthread.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

#define STOPPED_RESULT (-999999)

/* UTF-16 (len units, or up to NUL when len < 0) to a new UTF-8 string; '\' becomes '/'. */
static char *utf8_from_utf16(const uint16_t *s, int len)
{
    if (!s) return strdup("");
    if (len < 0) for (len = 0; s[len]; len++) {}
    char *out = malloc(len * 3 + 1), *p = out;
    for (int i = 0; i < len; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < len) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c == '\\') c = '/';
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | ((c >> 12) & 0x3F); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return out;
}

/* Starts argv with its stdout on a pipe (stderr dropped); returns the pid and the read end. */
static pid_t spawn(char *const argv[], int *out_fd)
{
    int fds[2];
    if (pipe(fds) != 0) return -1;
    pid_t pid = fork();
    if (pid == 0) {
        dup2(fds[1], 1);
        freopen("/dev/null", "w", stderr);
        close(fds[0]);
        execvp(argv[0], argv);
        _exit(127);
    }
    close(fds[1]);
    *out_fd = fds[0];
    return pid;
}

/* Runs argv to the end; its output (cut to size) goes to buf. Returns the exit code, -1 on failure. */
static int run(char *const argv[], char *buf, size_t size)
{
    int fd, status;
    pid_t pid = spawn(argv, &fd);
    if (pid < 0) return -1;
    FILE *f = fdopen(fd, "r");
    size_t n = buf ? fread(buf, 1, size - 1, f) : 0;
    if (buf) buf[n] = 0;
    while (fgetc(f) != EOF) {}
    fclose(f);
    waitpid(pid, &status, 0);
    return WIFEXITED(status) ? WEXITSTATUS(status) : -1;
}

typedef struct {
    int ok, streams, audio, video, width, height;
    double duration;
} probe_t;

static probe_t probe(const char *file)
{
    probe_t p = {0};
    char buf[16384];
    char *argv[] = {"ffprobe", "-v", "error", "-show_entries", "stream=codec_type,width,height:format=duration",
                    "-of", "compact", (char *)file, NULL};
    if (run(argv, buf, sizeof buf) != 0) return p;
    for (char *line = strtok(buf, "\n"); line; line = strtok(NULL, "\n")) {
        if (strncmp(line, "stream|", 7) == 0) {
            p.streams++;
            if (strstr(line, "codec_type=audio")) p.audio++;
            if (strstr(line, "codec_type=video") && p.video++ == 0) {
                char *w = strstr(line, "width="), *h = strstr(line, "height=");
                if (w) p.width = atoi(w + 6);
                if (h) p.height = atoi(h + 7);
            }
        } else if (strncmp(line, "format|duration=", 16) == 0) {
            p.duration = atof(line + 16);
        }
    }
    p.ok = p.streams > 0;
    return p;
}

/* ---- video info ---- */

int IsVideoFile(const uint16_t *file, int len)
{
    char *f = utf8_from_utf16(file, len);
    int r = probe(f).video > 0;
    free(f);
    return r;
}

int GetStreamCount(const uint16_t *file, int *all, int *audio, int *video)
{
    char *f = utf8_from_utf16(file, -1);
    probe_t p = probe(f);
    free(f);
    if (!p.ok) return -1;
    *all = p.streams;
    *audio = p.audio;
    *video = p.video;
    return 0;
}

int IsSupportDecodeAudioStreamInMultimediaFile(const uint16_t *file, int len)
{
    char *f = utf8_from_utf16(file, len);
    char *argv[] = {"ffmpeg", "-nostdin", "-v", "error", "-xerror", "-i", f, "-map", "0:a:0", "-t", "0.1", "-f", "null", "-", NULL};
    int r = run(argv, NULL, 0) == 0;
    free(f);
    return r;
}

double GetVideoFileDuration(const uint16_t *file)
{
    char *f = utf8_from_utf16(file, -1);
    double d = probe(f).duration;
    free(f);
    return d;
}

int GetVideoSize(const uint16_t *file, int len, int *width, int *height)
{
    char *f = utf8_from_utf16(file, len);
    probe_t p = probe(f);
    free(f);
    if (p.video == 0) return -1;
    *width = p.width;
    *height = p.height;
    return 0;
}

/* ---- converter ---- */

typedef void (*progress_cb)(int progress, int64_t pos, int64_t total);
typedef void (*complete_cb)(int result);

typedef struct {
    char *input, *path, *name, *ext, *codec;
    double begin, end;
    int channels, sample_rate, sample_fmt, out_audio_count;
    int64_t bit_rate;
    int *streams, nstreams;
    progress_cb on_progress;
    complete_cb on_complete;
    pid_t pid;
    int stopped;
} converter_t;

/* Handles are slot numbers, never reused, so a late call on a freed instance finds nothing. */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static converter_t **table;
static intptr_t table_count;

static converter_t *lookup(void *handle)
{
    intptr_t i = (intptr_t)handle - 1;
    return i >= 0 && i < table_count ? table[i] : NULL;
}

static void destroy(void *handle)
{
    converter_t *c = lookup(handle);
    free(c->input); free(c->path); free(c->name); free(c->ext); free(c->codec); free(c->streams);
    free(c);
    table[(intptr_t)handle - 1] = NULL;
}

void *DLL_NewV2AConverterInstance(void)
{
    converter_t *c = calloc(1, sizeof *c);
    pthread_mutex_lock(&lock);
    table = realloc(table, (table_count + 1) * sizeof *table);
    table[table_count++] = c;
    void *handle = (void *)table_count;
    pthread_mutex_unlock(&lock);
    return handle;
}

void DLL_FreeV2AConverterInstance(void *handle)
{
    pthread_mutex_lock(&lock);
    converter_t *c = lookup(handle);
    if (c) destroy(handle);
    pthread_mutex_unlock(&lock);
}

#define STRING_SETTER(fn, field) \
    int fn(void *handle, const uint16_t *s, int len) \
    { \
        converter_t *c = lookup(handle); \
        if (!c) return -1; \
        free(c->field); \
        c->field = utf8_from_utf16(s, len); \
        return 0; \
    }
STRING_SETTER(DLL_SetInputFile, input)
STRING_SETTER(DLL_SetOutputPath, path)
STRING_SETTER(DLL_SetOutputFileNameWithoutExt, name)
STRING_SETTER(DLL_SetOutputAudioFileExt, ext)
STRING_SETTER(DLL_SetAudioParameterCodec, codec)

#define VALUE_SETTER(fn, type, field) \
    int fn(void *handle, type v) \
    { \
        converter_t *c = lookup(handle); \
        if (!c) return -1; \
        c->field = v; \
        return 0; \
    }
VALUE_SETTER(DLL_SetCallbackOnProgress, progress_cb, on_progress)
VALUE_SETTER(DLL_SetCallbackOnComplete, complete_cb, on_complete)
VALUE_SETTER(DLL_SetBeginTime, double, begin)
VALUE_SETTER(DLL_SetEndTime, double, end)
VALUE_SETTER(DLL_SetAudioParameterChannleCount, int, channels)
VALUE_SETTER(DLL_SetAudioParameterSampleRate, int, sample_rate)
VALUE_SETTER(DLL_SetAudioParameterSampleFmt, int, sample_fmt)
VALUE_SETTER(DLL_SetAudioParameterBitRate, int64_t, bit_rate)
VALUE_SETTER(DLL_SetOutputStreamCountAudio, int, out_audio_count)

int DLL_SetUserSelectedStream(void *handle, const int *streams, int count)
{
    converter_t *c = lookup(handle);
    if (!c) return -1;
    free(c->streams);
    c->streams = malloc((count > 0 ? count : 1) * sizeof(int));
    if (count > 0) memcpy(c->streams, streams, count * sizeof(int));
    c->nstreams = count > 0 ? count : 0;
    return 0;
}

/* The form of CGTCommon3.GetFormatTimeForFileNameWithMS: HH_MM_SS_mmm. */
static void format_time(double t, char *out)
{
    unsigned long long ms = (unsigned long long)llrint(t * 1000), s = ms / 1000;
    sprintf(out, "%02llu_%02llu_%02llu_%03d", (s % 86400) / 3600, (s % 3600) / 60, s % 60, (int)(ms % 1000));
}

/* Appends the codec and settings one format needs. AMR is written as WAV here, then by SoX. */
static int add_codec_args(const converter_t *c, char **argv, int n, char *scratch)
{
    static const char *codecs[][2] = {{"mp3", "libmp3lame"}, {"wav", "pcm_s16le"}, {"aac", "aac"}, {"wma", "wmav2"},
                                      {"flac", "flac"}, {"ogg", "libvorbis"}, {"ra", "real_144"}, {"amr", "pcm_s16le"},
                                      {"mp2", "mp2"}};
    const char *codec = c->codec && *c->codec ? c->codec : NULL;
    for (size_t i = 0; !codec && i < sizeof codecs / sizeof *codecs; i++)
        if (strcasecmp(c->ext, codecs[i][0]) == 0) codec = codecs[i][1];
    argv[n++] = "-c:a";
    argv[n++] = (char *)(codec ? codec : "copy");
    if (strcasecmp(c->ext, "ra") == 0 || strcasecmp(c->ext, "amr") == 0) {
        argv[n++] = "-ar"; argv[n++] = "8000"; argv[n++] = "-ac"; argv[n++] = "1";
        argv[n++] = "-f"; argv[n++] = strcasecmp(c->ext, "ra") == 0 ? "rm" : "wav";
        return n;
    }
    if (c->channels > 0) { argv[n++] = "-ac"; sprintf(scratch, "%d", c->channels); argv[n++] = scratch; scratch += 32; }
    if (c->sample_rate > 0) { argv[n++] = "-ar"; sprintf(scratch, "%d", c->sample_rate); argv[n++] = scratch; scratch += 32; }
    if (c->bit_rate > 0) { argv[n++] = "-b:a"; sprintf(scratch, "%lld", (long long)c->bit_rate); argv[n++] = scratch; }
    return n;
}

static int convert(converter_t *c)
{
    if (!c->input || !c->path || !c->name || !c->ext) return -1;
    probe_t p = probe(c->input);
    int list[64], count = 0;
    for (int i = 0; i < c->nstreams && count < 64; i++)
        if (c->streams[i] >= 0 && c->streams[i] < p.audio) list[count++] = c->streams[i];
    for (int i = 0; c->nstreams == 0 && i < p.audio && count < 64; i++) list[count++] = i;
    if (count == 0) return -2;

    double total = c->end > 0 ? c->end - c->begin : p.duration - c->begin;
    char base[4096], begin_s[32], end_s[32], duration_s[32], seek_s[32], scratch[96];
    char outputs[64][4200], temps[64][4210], maps[64][16];
    char *argv[64 * 24 + 32];
    int n = 0;
    snprintf(base, sizeof base, "%s/%s", c->path, c->name);
    if (c->end > 0) {
        format_time(c->begin, begin_s);
        format_time(c->end, end_s);
        snprintf(base + strlen(base), sizeof base - strlen(base), "-%s-%s", begin_s, end_s);
    }
    sprintf(seek_s, "%.3f", c->begin);
    sprintf(duration_s, "%.3f", total);
    char *head[] = {"ffmpeg", "-nostdin", "-y", "-v", "error", "-progress", "pipe:1", "-nostats", "-ss", seek_s, "-i", c->input};
    for (size_t i = 0; i < sizeof head / sizeof *head; i++) argv[n++] = head[i];
    int amr = strcasecmp(c->ext, "amr") == 0;
    for (int k = 0; k < count; k++) {
        if (count > 1) snprintf(outputs[k], sizeof outputs[k], "%s-%d.%s", base, list[k] + 1, c->ext);
        else snprintf(outputs[k], sizeof outputs[k], "%s.%s", base, c->ext);
        snprintf(temps[k], sizeof temps[k], "%s.tmp.wav", outputs[k]);
        sprintf(maps[k], "0:a:%d", list[k]);
        argv[n++] = "-map"; argv[n++] = maps[k]; argv[n++] = "-vn";
        if (c->end > 0) { argv[n++] = "-t"; argv[n++] = duration_s; }
        n = add_codec_args(c, argv, n, scratch);
        argv[n++] = amr ? temps[k] : outputs[k];
    }
    argv[n] = NULL;

    pthread_mutex_lock(&lock);
    int fd = -1;
    pid_t pid = c->stopped ? -1 : spawn(argv, &fd);
    c->pid = pid;
    pthread_mutex_unlock(&lock);
    if (pid < 0) return c->stopped ? STOPPED_RESULT : -1;

    FILE *f = fdopen(fd, "r");
    char line[512];
    int last = -1, status;
    while (fgets(line, sizeof line, f)) {
        if (strncmp(line, "out_time_us=", 12) == 0 && total > 0 && c->on_progress) {
            int64_t pos = atoll(line + 12) / 1000;
            int progress = (int)(pos / (total * 10));
            progress = progress < 0 ? 0 : progress > 100 ? 100 : progress;
            if (progress != last) c->on_progress(last = progress, pos, (int64_t)(total * 1000));
        }
    }
    fclose(f);
    waitpid(pid, &status, 0);
    pthread_mutex_lock(&lock);
    c->pid = 0;
    int stopped = c->stopped;
    pthread_mutex_unlock(&lock);
    int result = stopped ? STOPPED_RESULT : WIFEXITED(status) ? WEXITSTATUS(status) : -1;

    for (int k = 0; amr && k < count; k++) {
        char *sox[] = {"sox", temps[k], "-t", "amr-nb", outputs[k], NULL};
        if (result == 0) result = run(sox, NULL, 0);
        unlink(temps[k]);
    }
    if (result == 0 && c->on_progress && last != 100) c->on_progress(100, (int64_t)(total * 1000), (int64_t)(total * 1000));
    return result;
}

int DLL_StartConvert(void *handle)
{
    pthread_mutex_lock(&lock);
    converter_t *c = lookup(handle);
    pthread_mutex_unlock(&lock);
    if (!c) return -1;

    int result = convert(c);
    if (c->on_complete) c->on_complete(result);
    return result;
}

int DLL_StopConvert(void *handle)
{
    pthread_mutex_lock(&lock);
    converter_t *c = lookup(handle);
    if (c) {
        c->stopped = 1;
        if (c->pid > 0) kill(c->pid, SIGTERM);
    }
    pthread_mutex_unlock(&lock);
    return c ? 0 : -1;
}
