using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class TagMaster : ITagMaster
{
    private static TagMaster instance;
    private Dictionary<GameObject, List<string>> guidToTags = new Dictionary<GameObject, List<string>>();

    public static TagMaster Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new TagMaster();
            }
            return instance;
        }
    }

    public void Tag(GameObject gameObject, string tag)
    {
        List<string> tags = GetTags(gameObject);
        if (!tags.Contains(tag))
        {
            tags.Add(tag);
            guidToTags[gameObject] = tags;
        }
    }

    public void Tag(List<GameObject> gameObjects, string tag)
    {
        gameObjects.ForEach(gameObject => Tag(gameObject, tag));
    }

    public void PrintTagToGameObjects()
    {
        foreach (string tag in guidToTags.Values.SelectMany(tags => tags).Distinct())
        {
            Debug.Log(tag + ": " + string.Join(", ", FindAllByTag(tag).Select(gameObject => gameObject.name)));
        }
    }

    public void PrintGuidToTags()
    {
        foreach (GameObject gameObject in guidToTags.Keys)
        {
            Debug.Log(gameObject.name + ": " + string.Join(", ", guidToTags[gameObject]));
        }
    }

    public List<string> GetTags(GameObject gameObject)
    {
        List<string> tags;
        return guidToTags.TryGetValue(gameObject, out tags) ? new List<string>(tags) : new List<string>();
    }

    public GameObject FindByTag(string tag)
    {
        return FindAllByTag(tag).FirstOrDefault();
    }

    public List<GameObject> FindAllByTag(string tag)
    {
        return guidToTags.Keys.Where(gameObject => guidToTags[gameObject].Contains(tag)).ToList();
    }

    public void UnTag(GameObject gameObject, string tag)
    {
        if (guidToTags.ContainsKey(gameObject))
        {
            guidToTags[gameObject].Remove(tag);
        }
    }

    public void UnTag(List<GameObject> gameObjects, string tag)
    {
        gameObjects.ForEach(gameObject => UnTag(gameObject, tag));
    }

    public void ClearTags(GameObject gameObject)
    {
        guidToTags.Remove(gameObject);
    }

    public void ClearTags(List<GameObject> gameObjects)
    {
        gameObjects.ForEach(gameObject => ClearTags(gameObject));
    }

    public void Reset()
    {
        guidToTags.Clear();
    }
}
