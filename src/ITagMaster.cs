/*
 * Contract for attaching string tags to GameObjects. Callers can tag or untag single objects or
 * lists, read an object's tags, find one or all objects with a tag, clear tags, reset, and print
 * the mappings.
 */
using UnityEngine;
using System.Collections.Generic;


public interface ITagMaster
{
    void Tag(GameObject gameObject,string tag);
    void Tag(List<GameObject> gameObjects,string tag);
    void PrintTagToGameObjects();
    void PrintGuidToTags();
    List<string> GetTags(GameObject gameObject);
    GameObject FindByTag(string tag);
    List<GameObject> FindAllByTag(string tag);
    void UnTag(GameObject gameObject, string tag);
    void UnTag(List<GameObject> gameObjects,string tag);
    void ClearTags(GameObject gameObject);
    void ClearTags(List<GameObject> gameObjects);
    void Reset();
}
