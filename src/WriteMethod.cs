/*
 * Lists three write methods; TrackAtOnce comes first, so it has value 0 and an uninitialized
 * WriteMethod holds it.
 */
namespace BelnoVex {
    public enum WriteMethod {
        TrackAtOnce,    // <-- Default
        DiskAtOnce,
        DiskAtOnce96
    }
}
