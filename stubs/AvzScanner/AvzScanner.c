/*
 * Stand-in for the Welsato (AVZ) USB fingerprint reader and its vendor library AvzScanner.dll.
 * It is not the vendor's code: it exports the six functions that USBWelsatoSDK declares, with
 * their layouts, and takes the state of the reader from the environment at each call:
 *   AVZ_DEVICES  how many readers are plugged in (1 when unset);
 *   AVZ_FINGER   the path of a raw 280x280 8-bit grey image lying on the sensor (none when unset).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_DEVICES 8
#define NAME_LEN 128
#define IMAGE_SIDE 280
#define IMAGE_LEN (IMAGE_SIDE * IMAGE_SIDE)
#define FEATURE_LEN 255
#define FEATURE_HEADER 5
#define FEATURE_ROWS 10
#define FEATURE_COLS 25
#define PACK_LEN 500

static int plugged_devices(void)
{
    const char *value = getenv("AVZ_DEVICES");
    int count = value != NULL ? atoi(value) : 1;
    if (count < 0)
        return 0;
    return count > MAX_DEVICES ? MAX_DEVICES : count;
}

/* Writes a name for each plugged reader, "AVZ USB <n>" with n counted from 1. */
int AvzFindDevice(char devices[MAX_DEVICES][NAME_LEN])
{
    int count = plugged_devices();
    memset(devices, 0, MAX_DEVICES * NAME_LEN);
    for (int i = 0; i < count; ++i)
        snprintf(devices[i], NAME_LEN, "AVZ USB %d", i + 1);
    return count;
}

int AvzOpenDevice(uint16_t idDevice, void *handle)
{
    (void)handle;
    return idDevice < plugged_devices() ? 0 : 1;
}

void AvzCloseDevice(uint16_t idDevice)
{
    (void)idDevice;
}

/* Copies the image on the sensor of a plugged reader; the flag tells whether a finger was there. */
void AvzGetImage(uint16_t idDevice, uint8_t *image, uint16_t *fingerOnDevice)
{
    const char *path = getenv("AVZ_FINGER");
    FILE *file = path != NULL && idDevice < plugged_devices() ? fopen(path, "rb") : NULL;
    *fingerOnDevice = 0;
    if (file == NULL)
        return;
    if (fread(image, 1, IMAGE_LEN, file) == IMAGE_LEN)
        *fingerOnDevice = 1;
    fclose(file);
}

/*
 * Binarises the image at its mean grey (ridges black, valleys white) and writes a feature:
 * a header ("AVZ", the number of blocks, the share of ridge pixels) and, for each of the
 * 10 x 25 blocks of the image, its share of ridge pixels. An image of one grey holds no print.
 */
int AvzProcess(const uint8_t *imageIn, uint8_t *feature, uint8_t *imageBin, int rectifyImage, int featureSpot)
{
    long sum = 0;
    long ridges = 0;
    uint8_t lowest = 255;
    uint8_t highest = 0;
    (void)rectifyImage;
    (void)featureSpot;
    for (int i = 0; i < IMAGE_LEN; ++i)
    {
        sum += imageIn[i];
        if (imageIn[i] < lowest)
            lowest = imageIn[i];
        if (imageIn[i] > highest)
            highest = imageIn[i];
    }
    if (lowest == highest)
        return 1;

    long mean = sum / IMAGE_LEN;
    for (int i = 0; i < IMAGE_LEN; ++i)
    {
        imageBin[i] = imageIn[i] <= mean ? 0 : 255;
        ridges += imageBin[i] == 0;
    }

    feature[0] = 'A';
    feature[1] = 'V';
    feature[2] = 'Z';
    feature[3] = FEATURE_ROWS * FEATURE_COLS;
    feature[4] = (uint8_t)(ridges * 255 / IMAGE_LEN);
    for (int row = 0; row < FEATURE_ROWS; ++row)
    {
        for (int col = 0; col < FEATURE_COLS; ++col)
        {
            int top = row * IMAGE_SIDE / FEATURE_ROWS, bottom = (row + 1) * IMAGE_SIDE / FEATURE_ROWS;
            int left = col * IMAGE_SIDE / FEATURE_COLS, right = (col + 1) * IMAGE_SIDE / FEATURE_COLS;
            long blockRidges = 0;
            for (int y = top; y < bottom; ++y)
                for (int x = left; x < right; ++x)
                    blockRidges += imageBin[y * IMAGE_SIDE + x] == 0;
            feature[FEATURE_HEADER + row * FEATURE_COLS + col] =
                (uint8_t)(blockRidges * 255 / ((bottom - top) * (right - left)));
        }
    }
    return 0;
}

/* Packs the blocks of both features, without their headers, into the template. */
int AvzPackFeature(const uint8_t *feature1, const uint8_t *feature2, uint8_t *packFeature)
{
    memcpy(packFeature, feature1 + FEATURE_HEADER, PACK_LEN / 2);
    memcpy(packFeature + PACK_LEN / 2, feature2 + FEATURE_HEADER, PACK_LEN / 2);
    return 1;
}
