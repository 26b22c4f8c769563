/*
 * Three posting states; BonusTests count only InProgress and Posted as active.
 */
namespace Peldevio.Gambling.Enums;

public enum PostingStatus
{
    Pending,
    InProgress,
    Posted
}
